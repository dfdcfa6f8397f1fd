/*
 * Holds one event message: variable updates for a service on a device, a message count and
 * optional vendor extensions. makeMessage reads the wire text in order: service and device
 * indices, then the count after "*E", then each "*V<index>:<value>" pair, then hands the text from
 * the first unknown "*" token on to the vendor extension parser. ToString writes the same layout
 * back out.
 */
using System;
using System.Collections.Generic;
using GeneralSources.Logging;
using log4net;

using XDOP.General;

namespace XDOP.DataTypes
{
  /// <summary>
  /// Protocol Definition EventMessage-Type
  /// </summary>
  internal class EventMessage : XDOPMessage
  {
    private List<UpdatedVariable> MyUpdates;
    private int MyServiceIndex;
    private int MyDeviceIndex;
    private int MyMessageCountIndex;            

    public int MessageCountIndex
    {
      get
      {
        return MyMessageCountIndex;
      }
    }

    public List<UpdatedVariable> UpdatedVariables
    {
      get
      {
        return MyUpdates;
      }
    }
    public int ServiceIndex
    {
      get
      {
        return MyServiceIndex;
      }
    }
    public int DeviceIndex
    {
      get
      {
        return MyDeviceIndex;
      }
    }
   
    /// <summary>
    /// A null update list or a negative index is rejected with ArgumentNullOrEmpty; the vendor
    /// extension list and the count are stored unchecked, so ToString must tolerate a null
    /// extension list.
    /// </summary>
    internal EventMessage( List<UpdatedVariable> updatedVariables, int serviceIndex, int deviceIndex, List<VendorExtension> vendorExtensions, int MessageCount )
    {
      if( updatedVariables == null || serviceIndex < 0 || deviceIndex < 0 )
      {
        throw new XDOPAPIException( XDOPAPIException.ErrorCodes.ArgumentNullOrEmpty );
      }

      MyUpdates = updatedVariables;
      MyServiceIndex = serviceIndex;
      MyMessageCountIndex = MessageCount;

      MyDeviceIndex = deviceIndex;
      MyVendorExtensions = vendorExtensions;
    }
    private static ILog log = Logger.GetLogger( typeof( EventMessage ) );

    internal static XDOPMessage makeMessage( string message )
    {
      try
      {
        int currentPos = 0;
        List<VendorExtension> vendorExtensions = new List<VendorExtension>();
        int serviceIndex = -1;
        int deviceIndex = -1;

        getServiceAndDeviceIndex( message, ref serviceIndex, ref deviceIndex );

        List<UpdatedVariable> updatedVariables = new List<UpdatedVariable>( 2 );
        string index = "*";
        string value = "";

        int Ecountindex = message.IndexOf( "*E" );
        // Only the single character after "*E" is parsed, so the count is one digit, 0 to 9.
        int messagecountindex = int.Parse( message.Substring( Ecountindex + 2, 1 ) );
        // The loop repeats while a pass leaves index non-empty; it ends when no "*V" remains, a
        // "*V" has no following colon, or a value has no closing "*".
        while( index != "" )
        {
          index = "";
          int endTokenOfEvent = message.IndexOf( "*V" );

          // A "*V" directly preceded by 'X' is not a variable marker: the text is cut just past
          // that '*' and the search starts again.
          if( endTokenOfEvent > 0 && message[endTokenOfEvent - 1] == 'X' )
          {
            index = "*";
            message = message.Substring( endTokenOfEvent + 1 );
          }
          else if( endTokenOfEvent >= 0 )
          {
            int colonPos = message.IndexOf( ":", endTokenOfEvent );
            if( colonPos >= 0 )
            {
              index = message.Substring( endTokenOfEvent + 2, colonPos - ( endTokenOfEvent + 2 ) );
              message = message.Substring( colonPos + 1 );
              int pos = message.IndexOf( "*" );
              // A '*' followed by 'X' belongs to the escaped value, so the search moves to the
              // next '*'; if there is none, error 1010 is thrown.
              while( pos > 0 && ( message.Length > pos + 1 ? ( message[pos + 1] == 'X' ) : false ) )
              {
                int pos2 = message.IndexOf( "*", pos + 1 );
                if( pos2 == -1 )
                {
                  throw new XDOPAPIException( 1010, message );
                }

                pos = pos2;
                continue;
              }
              if( pos >= 0 )
              {
                // Example: after "*V5:" the rest is "on*Z", so pos is 2, value is "on", message
                // becomes "*Z", and variable 5 is added with "on".
                value = message.Substring( 0, pos );
                message = message.Substring( pos );
                if( index != "" )
                {
                  updatedVariables.Add( new UpdatedVariable( int.Parse( index ), XDOPParser.deleteEscape( value ) ) );
                }
                continue;
              }
              index = "";
            }
          }
        }

        // Finds the first '*' whose next character code is not in KnownUpperChars; everything from
        // there is parsed as vendor extensions.
        while( ( currentPos = message.IndexOf( "*", currentPos ) ) > -1 )
        {
          //if we found something which is no known token, the VendorExtensions start here
          if( message.Length > currentPos + 1 ? !Enum.IsDefined( typeof( KnownUpperChars ), (int)message[currentPos + 1] ) : false )
          {
            getVendorExtensions( message.Substring( currentPos ), ref vendorExtensions );
            break;
          }
          currentPos += 1;
        }

        return new EventMessage( updatedVariables, serviceIndex, deviceIndex, vendorExtensions, messagecountindex );
      }
      catch( Exception e )
      {
        log.Error( "Error in EventMessage.makeMessage", e );
        // XDOPException errors pass through; anything else, such as a FormatException from
        // int.Parse, becomes error 1011.
        if( !( e is XDOPException ) )
          throw new XDOPAPIException( 1011, e );
        else
          throw e;
      }
    }

    internal override string ToString( bool sendDefaultIndices )
    {
      // Produces the same layout that makeMessage reads, for example "*E3s1d0*V5:on*Z". Values are
      // escaped as makeMessage unescapes them.
      string message = "*E" + MyMessageCountIndex + "s" + ServiceIndex + "d" + DeviceIndex;
      foreach( UpdatedVariable value in UpdatedVariables )
      {
        message += "*V";

        message += value.Index + ":" + XDOPParser.insertEscape(value.NewValue);
      }
      if( MyVendorExtensions != null )
      {
        foreach( VendorExtension extens in MyVendorExtensions )
        {
          message += extens.ToString();
        }
      }
      return message += "*Z";
    }
  }
}
