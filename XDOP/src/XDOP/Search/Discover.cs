/*
 * Searches a set of transport objects for devices: all of them, those of a given device type and
 * version, or the one with a given UDN. Each search opens a connection per transport through
 * ProtocolEngine.GetInstance(), reads the root description and uses its device list to decide
 * whether to keep the connection. A connection the search opened itself and does not keep is
 * disposed again, while one that already existed is left alone. FindByType, FindByUdn and
 * FindAllDevices record per-transport errors in a failures list and go on; Find drops them. The
 * shared AbortFind flag is polled so a caller can stop a search early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneralSources.Logging;
using log4net;
using XDOP.DataTypes;
using XDOP.General;

namespace XDOP.Search
{
    internal class Discover
    {

        #region private attributes

        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        private static Discover TheInstance;
        private ILog log;

        #endregion

        #region constructor

        private Discover()
        {

            // Logging is configured before the class logger is fetched.
            LoggerConfig.configLogger();
            log = Logger.GetLogger(typeof(Discover));

        }

        internal static Discover GetInstance()
        {

            if (TheInstance == null)
            {

                TheInstance = new Discover();

            }

            return TheInstance;

        }

        #endregion

        #region internal methods

        /// <summary>
        /// Older versions are never accepted through this overload, and the failures gathered by
        /// the full overload are discarded.
        /// </summary>
        internal int[] FindByType(string typeUri, IEnumerable<ITransportObject> xdopcoms, bool acceptNewerVersions, ProtocolParameter protocolParameter, ref XDOPLib.AbortFind abort)
        {

            List<Exception> failures = new List<Exception>();
            return FindByType(typeUri, xdopcoms, ref failures, acceptNewerVersions, false, protocolParameter, ref abort);

        }

        /// <summary>
        /// Returns the ID of every transport whose root description could be read and keeps those
        /// connections open. Errors are swallowed.
        /// </summary>
        internal int[] Find(IEnumerable<ITransportObject> xdopcoms, ProtocolParameter protocolParameter, ref XDOPLib.AbortFind abort)
        {

            List<int> transportIds = new List<int>();
            bool newCreated = false;

            foreach (ITransportObject transportObject in xdopcoms)
            {

                if (abort.Abort)
                {
                    return transportIds.ToArray();
                }

                // Reset for each transport. If CreateNewConnection throws, the ID stays -1 and
                // nothing is disposed, even if newCreated still holds the previous transport's
                // value.
                int transportId = -1;

                try
                {

                    transportId = ProtocolEngine.GetInstance().CreateNewConnection(transportObject, out newCreated, protocolParameter, true);
                    XDOPCore.GetInstance().GetDescription(transportId, 0, 0, Description.DescriptionTypes.RootDescription, null, null);
                    transportIds.Add(transportId);

                }
                catch (Exception)
                {

                    if (transportId != -1 && newCreated)
                    {
                        ProtocolEngine.GetInstance().DisposeTransportObject(transportId);
                    }

                }

            }

            return transportIds.ToArray();

        }

        internal int[] FindByType(string typeUri, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, bool acceptNewerVersions, bool acceptOlderVersions, ProtocolParameter protocolParameter, ref XDOPLib.AbortFind abort)
        {

            if (typeUri == null || xdopcoms == null)
            {

                throw new InvalidArgumentException("At least one argument is invalid");

            }

            List<int> transportIds = new List<int>();

            foreach (ITransportObject transportObject in xdopcoms)
            {

                int[] foundIds;

                try
                {

                    bool newCreated;
                    int transportId = ProtocolEngine.GetInstance().CreateNewConnection(transportObject, out newCreated, protocolParameter, true);

                    // Abort is checked only after connecting. A connection opened just for this
                    // search is disposed before the IDs found so far are returned.
                    if (abort.Abort)
                    {

                        if (newCreated)
                        {
                            ProtocolEngine.GetInstance().DisposeTransportObject(transportId);
                        }

                        return transportIds.ToArray();

                    }

                    // FindByTypeGeneral disposes a new connection it does not keep, also when it
                    // throws, so the catch below only has to record the failure.
                    foundIds = FindByTypeGeneral(typeUri, transportId, newCreated, acceptNewerVersions, acceptOlderVersions, ref abort);

                }
                catch (Exception ex)
                {

                    // Errors from connecting or from the description request are recorded, and the
                    // search moves on unless abort has been set meanwhile.
                    failures.Add(ex);

                    if (abort.Abort)
                    {
                        return transportIds.ToArray();
                    }

                    continue;

                }

                foreach (int foundId in foundIds)
                {
                    transportIds.Add(foundId);
                }

            }

            return transportIds.ToArray();

        }

        internal int FindByUdn(string udn, IEnumerable<ITransportObject> xdopcoms, bool acceptNewerVersions, ProtocolParameter protocolParameter, ref XDOPLib.AbortFind abort)
        {

            List<Exception> failures = new List<Exception>();
            return FindByUdn(udn, xdopcoms, ref failures, acceptNewerVersions, protocolParameter, ref abort);

        }

        /// <summary>
        /// Returns the first transport ID whose root description lists a device with exactly this
        /// UDN, and leaves that connection open. Returns -1 when nothing matches or the search is
        /// aborted.
        /// </summary>
        internal int FindByUdn(string udn, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, bool acceptnewerVersions, ProtocolParameter protocolParameter, ref XDOPLib.AbortFind abort)
        {

            if (udn == null || xdopcoms == null)
            {

                throw new InvalidArgumentException("At least one argument is invalid");

            }

            foreach (ITransportObject transportObject in xdopcoms)
            {

                if (abort.Abort)
                {
                    return -1;
                }

                bool newCreated = true;

                try
                {

                    int transportId = ProtocolEngine.GetInstance().CreateNewConnection(transportObject, out newCreated, protocolParameter, true);

                    // FindByUdnGeneral records its own errors in failures and returns false, so
                    // the catch here only sees errors from CreateNewConnection.
                    if (FindByUdnGeneral(udn, transportId, newCreated, acceptnewerVersions, ref failures, ref abort))
                    {
                        return transportId;
                    }

                }
                catch (Exception ex)
                {

                    failures.Add(ex);

                }

            }

            return -1;

        }

        internal XDOPLib.IDevicesInformation FindAllDevices(IEnumerable<ITransportObject> xdopcoms, ProtocolParameter protocolParameter, ref XDOPLib.AbortFind abort)
        {

            List<Exception> failures = new List<Exception>();
            return FindAllDevices(xdopcoms, ref failures, protocolParameter, ref abort);

        }

        /// <summary>
        /// Collects the device type and UDN of each device in each readable root description.
        /// Unlike the other searches it keeps no connection: every connection it opened is disposed
        /// after reading.
        /// </summary>
        internal XDOPLib.IDevicesInformation FindAllDevices(IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, ProtocolParameter protocolParameter, ref XDOPLib.AbortFind abort)
        {

            if (xdopcoms == null)
            {

                throw new InvalidArgumentException("At least one argument is invalid");

            }

            List<XDOPLib.IDeviceInformation> devices = new List<XDOPLib.IDeviceInformation>();
            ProtocolEngine protocolEngine = ProtocolEngine.GetInstance();

            foreach (ITransportObject transportObject in xdopcoms)
            {

                if (abort.Abort)
                {
                    return new XDOPLib.DevicesInformation(devices);
                }

                bool newCreated = false;
                int transportId = -1;

                try
                {

                    transportId = protocolEngine.CreateNewConnection(transportObject, out newCreated, protocolParameter, true);

                    RootDescription rootDescription;

                    try
                    {

                        List<VendorExtension> vendorExtensions = new List<VendorExtension>();
                        List<VendorExtension> responseVendorExtensions;
                        rootDescription = (RootDescription)protocolEngine.GetDescription(transportId, 0, 0, Description.DescriptionTypes.RootDescription, null, null, vendorExtensions, out responseVendorExtensions);

                    }
                    catch (ConnectionException ex)
                    {

                        // Both handlers dispose a new connection and set transportId to -1 before
                        // rethrowing, so the outer catch does not dispose it a second time.
                        log.Error("Error getting root descr in search all devs, try once more", ex);

                        if (newCreated)
                        {
                            XDOPCore.GetInstance().DisposeTransportObject(transportId);
                            transportId = -1;
                        }

                        throw;

                    }
                    catch (XDOPException ex)
                    {

                        log.Error("Error getting root descr in search all devs, try once more", ex);

                        if (newCreated)
                        {
                            XDOPCore.GetInstance().DisposeTransportObject(transportId);
                            transportId = -1;
                        }

                        throw;

                    }

                    foreach (RootDescription.Device device in rootDescription.DeviceList)
                    {
                        devices.Add(new XDOPLib.DeviceInformation(device.DeviceType, device.UDN));
                    }

                    if (newCreated)
                    {
                        XDOPCore.GetInstance().DisposeTransportObject(transportId);
                    }

                }
                catch (Exception ex)
                {

                    // An InvalidArgumentException from disposal is only logged, so the original
                    // exception still reaches failures and the loop continues with the next
                    // transport.
                    try
                    {

                        if (newCreated && transportId != -1)
                        {
                            XDOPCore.GetInstance().DisposeTransportObject(transportId);
                        }

                    }
                    catch (InvalidArgumentException disposeException)
                    {

                        log.Error("", disposeException);

                    }

                    failures.Add(ex);
                    log.Debug("Exception in FindAllDevices_USB_COM", ex);

                }

            }

            return new XDOPLib.DevicesInformation(devices);

        }

        #endregion

        #region private methods

        /// <summary>
        /// Splits typeUri and each device type at the last ':' into a prefix, which must match
        /// exactly, and an integer version. Example: a requested '...:2' and a device '...:3' share
        /// the prefix. With acceptNewerVersions, 2 &lt;= 3 matches; with only acceptOlderVersions
        /// or with neither flag it does not. With both flags set, any version matches.
        /// </summary>
        private int[] FindByTypeGeneral(string typeUri, int transportId, bool newCreated, bool acceptNewerVersions, bool acceptOlderVersions, ref XDOPLib.AbortFind abort)
        {

            ProtocolEngine protocolEngine = ProtocolEngine.GetInstance();

            try
            {

                List<int> transportIds = new List<int>();
                List<VendorExtension> vendorExtensions = new List<VendorExtension>();
                List<VendorExtension> responseVendorExtensions;

                RootDescription rootDescription = (RootDescription)protocolEngine.GetDescription(transportId, 0, 0, Description.DescriptionTypes.RootDescription, null, null, vendorExtensions, out responseVendorExtensions);

                foreach (RootDescription.Device device in rootDescription.DeviceList)
                {

                    // A type without ':' makes LastIndexOf return -1 and Substring throw; the
                    // catch below then disposes the connection and rethrows.
                    if (device.DeviceType.Substring(0, device.DeviceType.LastIndexOf(":")).Equals(typeUri.Substring(0, typeUri.LastIndexOf(":"))))
                    {

                        int requestedVersion;
                        if (!int.TryParse(typeUri.Substring(typeUri.LastIndexOf(":") + 1), out requestedVersion))
                        {
                            throw new XDOPAPIException(1030, "'" + typeUri + "'");
                        }

                        int deviceVersion;
                        if (!int.TryParse(device.DeviceType.Substring(device.DeviceType.LastIndexOf(":") + 1), out deviceVersion))
                        {
                            throw new XDOPAPIException(1030, "'" + device.DeviceType + "'");
                        }

                        // The transport ID is added once for each matching device.
                        if (acceptNewerVersions && requestedVersion <= deviceVersion)
                        {
                            transportIds.Add(transportId);
                        }
                        else if (acceptOlderVersions && requestedVersion >= deviceVersion)
                        {
                            transportIds.Add(transportId);
                        }
                        else if (!acceptNewerVersions && !acceptOlderVersions && requestedVersion == deviceVersion)
                        {
                            transportIds.Add(transportId);
                        }

                    }

                }

                // A matched connection stays open for the caller; one this search opened and did
                // not match is closed.
                if (newCreated && !transportIds.Contains(transportId))
                {
                    ProtocolEngine.GetInstance().DisposeTransportObject(transportId);
                }

                return transportIds.ToArray();

            }
            catch (Exception)
            {

                // Any failure, including a non-numeric version (error 1030), closes a connection
                // opened by this search before the exception goes to the caller.
                if (newCreated)
                {
                    protocolEngine.DisposeTransportObject(transportId);
                }

                throw;

            }

        }

        /// <summary>
        /// Returns true at the first device whose UDN equals udn under ordinal string comparison.
        /// </summary>
        private bool FindByUdnGeneral(string udn, int transportId, bool newCreated, bool acceptNewerVersions, ref List<Exception> failures, ref XDOPLib.AbortFind abort)
        {

            bool found = false;

            try
            {

                List<VendorExtension> vendorExtensions = new List<VendorExtension>();
                List<VendorExtension> responseVendorExtensions;

                RootDescription rootDescription = (RootDescription)ProtocolEngine.GetInstance().GetDescription(transportId, 0, 0, Description.DescriptionTypes.RootDescription, null, null, vendorExtensions, out responseVendorExtensions);

                foreach (RootDescription.Device device in rootDescription.DeviceList)
                {

                    if (abort.Abort)
                    {
                        return false;
                    }

                    if (device.UDN.Equals(udn))
                    {
                        // found is set before returning so the finally block keeps the matched
                        // connection open. Every other exit, including abort and errors, disposes
                        // a connection this search opened.
                        found = true;
                        return true;
                    }

                }

            }
            catch (Exception ex)
            {

                failures.Add(ex);

            }
            finally
            {

                if (newCreated && !found)
                {
                    ProtocolEngine.GetInstance().DisposeTransportObject(transportId);
                }

            }

            return false;

        }

        #endregion

    }
}
