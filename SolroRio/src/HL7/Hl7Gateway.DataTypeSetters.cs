/*
 * Writes one value into a chosen field of an NHapi HL7 v2.5 composite data type, where the field
 * is picked by a component position given as a string and, for nested composites, by a
 * subcomponent string. Each SetDataTypeToX method rejects a null target, switches on the position,
 * and then does one of two things. It either assigns a primitive's Value directly or forwards to
 * the setter for the nested composite, passing its subcomponent argument down as that setter's
 * position. For example, CX position "4" with subcomponent "2" reaches SetDataTypeToHD with
 * position "2" and sets the UniversalID of the assigning authority. Success is reported as a bool
 * and propagates back up through each level, and the methods shown read no fields of the class.
 */
using System;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Datatype;
using SolroRio;
using SolroRio.ParameterDefine;

namespace SolroRio.HL7
{
	public partial class Hl7Gateway : Gateway
	{

        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.TQ  数据类型 对应的子项值
        /// </summary>
        /// <param name="tq"></param>
        /// <param name="position"></param>
        /// <param name="subcomponent"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToTQ(TQ tq, string position, string subcomponent, string value)
        {
            // A null TQ is reported as failure instead of throwing, so a caller can test the bool
            // and skip a missing field, as with the other setters here.
            if (null == tq)
            {
                return false;
            }

            // Positions are HL7 component numbers written as strings. The cases "" and "1" share a
            // branch, so a caller that gives no position fills the first component.
            switch (position)
            {
                case "":
                case "1":
                    // With no subcomponent the quantity number is written directly. With
                    // subcomponent "1" the call goes through SetDataTypeToCQ and reaches the same
                    // Quantity field, so position "1" with subcomponent "" and with "1" give the
                    // same result.
                    if (string.IsNullOrEmpty(subcomponent))
                    {
                        tq.Quantity.Quantity.Value = value;
                    }
                    else if (!SetDataTypeToCQ(tq.Quantity, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "2":
                    // The interval is an RI composite, and the subcomponent becomes its position.
                    // An empty subcomponent therefore sets the repeat pattern, and "2" sets the
                    // explicit time interval.
                    if (!SetDataTypeToRI(tq.Interval, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "3":
                    // Duration is a primitive, so the subcomponent is ignored here.
                    tq.Duration.Value = value;
                    break;
                case "4":
                    // The start date/time is handed to SetDataTypeToTS, and its bool alone decides
                    // whether this call succeeds.
                    if (!SetDataTypeToTS(tq.StartDateTime, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                default:
                    // Any other string, including "5" or a position with surrounding spaces, fails
                    // without writing anything, because the switch matches exact text.
                    return false;
            }


            return true;
        }


        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.RI  数据类型 对应的子项值
        /// </summary>
        /// <param name="ri"></param>
        /// <param name="position"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToRI(RI ri, string position, string value)
        {
            // Same null guard as the other setters, so a missing RI gives false, not an exception.
            if (null == ri)
            {
                return false;
            }

            // RI has only two components. "" and "1" select the repeat pattern, "2" the explicit
            // interval, and anything else returns false.
            switch (position)
            {
                case "":
                case "1":
                    ri.RepeatPattern.Value = value;
                    break;
                case "2":
                    ri.ExplicitTimeInterval.Value = value;
                    break;
                default:
                    return false;
            }

            return true;
        }


        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.CQ  数据类型 对应的子项值
        /// </summary>
        /// <param name="cq"></param>
        /// <param name="position"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToCQ(CQ cq, string position, string value)
        {
            // A null CQ yields false before the switch, so the nested call from SetDataTypeToTQ
            // also fails cleanly.
            if (null == cq)
            {
                return false;
            }

            // Component 1 is the numeric quantity and component 2 is a CE for units. The units
            // branch forwards to SetDataTypeToCE and passes its failure back as false.
            switch (position)
            {
                case "":
                case "1":
                    cq.Quantity.Value = value;
                    break;
                case "2":
                    if (!SetDataTypeToCE(cq.Units, position, value))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }


        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.CX  数据类型 对应的子项值
        /// </summary>
        /// <param name="cx"></param>
        /// <param name="position"></param>
        /// <param name="subcomponent"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToCX(CX cx, string position, string subcomponent, string value)
        {
            // Null target check, as in the other setters.
            if (null == cx)
            {
                return false;
            }

            // Components 4 and 6 are HD composites, so for them the subcomponent selects the HD
            // part: "" or "1" gives NamespaceID, "2" UniversalID, "3" UniversalIDType. The other
            // listed positions are primitives and ignore the subcomponent.
            switch (position)
            {
                case "":
                case "1":
                    cx.IDNumber.Value = value;
                    break;
                case "2":
                    cx.CheckDigit.Value = value;
                    break;
                case "3":
                    cx.CheckDigitScheme.Value = value;
                    break;
                case "4":
                    // The assigning authority is filled through SetDataTypeToHD. An unknown
                    // subcomponent such as "4" makes the whole call return false.
                    if (!SetDataTypeToHD(cx.AssigningAuthority, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "5":
                    cx.IdentifierTypeCode.Value = value;
                    break;
                case "6":
                    if (!SetDataTypeToHD(cx.AssigningFacility, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "7":
                    // Both dates, 7 and 8, are written as raw strings with no format check in this
                    // method.
                    cx.EffectiveDate.Value = value;
                    break;
                case "8":
                    cx.ExpirationDate.Value = value;
                    break;
                default:
                    return false;
            }

            return true;
        }



        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.DLN  数据类型 对应的子项值
        /// </summary>
        /// <param name="dln"></param>
        /// <param name="position"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToDLN(DLN dln, string position, string value)
        {
            // A missing DLN is reported as false instead of throwing.
            if (null == dln)
            {
                return false;
            }

            // The driver's licence type has three primitive components: number, issuing
            // state/province/country and expiration date.
            switch (position)
            {
                case "":
                case "1":
                    dln.LicenseNumber.Value = value;
                    break;
                case "2":
                    dln.IssuingStateProvinceCountry.Value = value;
                    break;
                case "3":
                    dln.ExpirationDate.Value = value;
                    break;
                default:
                    return false;
            }

            return true;
        }



        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.XPN  数据类型 对应的子项值
        /// </summary>
        /// <param name="xpn">NHapi.Model.V25.Datatype.XPN</param>
        /// <param name="position">子项位置</param>
        /// <param name="subcomponent"></param>
        /// <param name="value">子项的值</param>
        /// <returns>true: 赋值成功，false: 赋值失败</returns>
        bool SetDataTypeToXPN(XPN xpn, string position, string subcomponent, object value)
        {
            // A null XPN fails at once. From here on the value is an object, so each primitive
            // branch converts it with Convert.ToString.
            if (null == xpn)
            {
                return false;
            }

            // Convert.ToString turns a null object into an empty string, so a null value writes ""
            // into a primitive field instead of failing.
            switch (position)
            {
                case "":
                case "1":
                    // The family name is an FN composite, so the subcomponent chooses its part. An
                    // empty subcomponent sets the surname, and "3" sets OwnSurname.
                    if (!SetDataTypeToFN(xpn.FamilyName, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "2":
                    xpn.GivenName.Value = Convert.ToString(value);
                    break;
                case "3":
                    xpn.SecondAndFurtherGivenNamesOrInitialsThereof.Value = Convert.ToString(value);
                    break;
                case "4":
                    xpn.SuffixEgJRorIII.Value = Convert.ToString(value);
                    break;
                case "5":
                    xpn.PrefixEgDR.Value = Convert.ToString(value);
                    break;
                case "6":
                    xpn.DegreeEgMD.Value = Convert.ToString(value);
                    break;
                case "7":
                    xpn.NameTypeCode.Value = Convert.ToString(value);
                    break;
                case "8":
                    xpn.NameRepresentationCode.Value = Convert.ToString(value);
                    break;
                case "9":
                    // Name context is a CE, so the subcomponent is passed as the CE position to
                    // SetDataTypeToCE.
                    if (!SetDataTypeToCE(xpn.NameContext, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "10":
                // "10-1" is accepted as an alias of "10". The subcomponent still picks the DR end:
                // "" or "1" gives the range start, "2" the range end.
                case "10-1":
                    if (!SetDataTypeToDR(xpn.NameValidityRange, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "11":
                    xpn.NameAssemblyOrder.Value = Convert.ToString(value);
                    break;
                case "12":
                    // Positions 12 and 13 are TS composites, filled through SetDataTypeToTS with
                    // the subcomponent as their position.
                    if (!SetDataTypeToTS(xpn.EffectiveDate, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "13":
                    if (!SetDataTypeToTS(xpn.ExpirationDate, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "14":
                    xpn.ProfessionalSuffix.Value = Convert.ToString(value);
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.DR  数据类型 对应的子项值
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="position"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToDR(DR dr, string position, object value)
        {

            // A null DR is reported as false, which then propagates from the XPN and XAD branches
            // that call this method.
            if (null == dr)
            {
                return false;
            }

            // Only the start ("" or "1") and end ("2") exist. Each passes string.Empty to
            // SetDataTypeToTS, so no deeper position can be addressed through a DR.
            switch (position)
            {
                case "":
                case "1":
                    if (!SetDataTypeToTS(dr.RangeStartDateTime, string.Empty, value))
                    {
                        return false;
                    }
                    break;
                case "2":
                    if (!SetDataTypeToTS(dr.RangeEndDateTime, string.Empty, value))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }



        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.FN  数据类型 对应的子项值
        /// </summary>
        /// <param name="fn"></param>
        /// <param name="position"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToFN(FN fn, string position, object value)
        {
            // Null guard for the FN reached from XPN position 1.
            if (null == fn)
            {
                return false;
            }

            // The FN parts are all primitives. "" maps to the surname, which is the result when
            // XPN position 1 is given without a subcomponent.
            switch (position)
            {
                case "":
                case "1":
                    fn.Surname.Value = Convert.ToString(value);
                    break;
                case "2":
                    fn.OwnSurnamePrefix.Value = Convert.ToString(value);
                    break;
                case "3":
                    fn.OwnSurname.Value = Convert.ToString(value);
                    break;
                case "4":
                    fn.SurnamePrefixFromPartnerSpouse.Value = Convert.ToString(value);
                    break;
                case "5":
                    fn.SurnameFromPartnerSpouse.Value = Convert.ToString(value);
                    break;
                default:
                    return false;
            }

            return true;
        }




        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.XAD  数据类型 对应的子项值
        /// </summary>
        /// <param name="xad"></param>
        /// <param name="position"></param>
        /// <param name="subcomponent"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToXAD(XAD xad, string position, string subcomponent, object value)
        {
            // A missing XAD gives false before any conversion of the value.
            if (null == xad)
            {
                return false;
            }

            // The street address is a SAD composite, so position "1" with subcomponent "2" sets
            // the street name, and an empty subcomponent sets the full street or mailing address.
            switch (position)
            {
                case "":
                case "1":
                    if (!SetDataTypeToSAD(xad.StreetAddress, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "2":
                    // Positions 2 to 11 are primitives, and each takes Convert.ToString of the
                    // value, ignoring the subcomponent.
                    xad.OtherDesignation.Value = Convert.ToString(value);
                    break;
                case "3":
                    xad.City.Value = Convert.ToString(value);
                    break;
                case "4":
                    xad.StateOrProvince.Value = Convert.ToString(value);
                    break;
                case "5":
                    xad.ZipOrPostalCode.Value = Convert.ToString(value);
                    break;
                case "6":
                    xad.Country.Value = Convert.ToString(value);
                    break;
                case "7":
                    xad.AddressType.Value = Convert.ToString(value);
                    break;

                case "8":
                    xad.OtherGeographicDesignation.Value = Convert.ToString(value);
                    break;
                case "9":
                    xad.CountyParishCode.Value = Convert.ToString(value);
                    break;
                case "10":
                    xad.CensusTract.Value = Convert.ToString(value);
                    break;
                case "11":
                    xad.AddressRepresentationCode.Value = Convert.ToString(value);
                    break;
                case "12":
                    // The address validity range is a DR. Here subcomponent "2" gives the range
                    // end, and "" or "1" gives the start.
                    if (!SetDataTypeToDR(xad.AddressValidityRange, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "13":
                    // Effective and expiration dates (13 and 14) are TS composites, and their
                    // success comes from SetDataTypeToTS.
                    if (!SetDataTypeToTS(xad.EffectiveDate, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "14":
                    if (!SetDataTypeToTS(xad.ExpirationDate, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }



        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.SAD  数据类型 对应的子项值
        /// </summary>
        /// <param name="sad"></param>
        /// <param name="position"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToSAD(SAD sad, string position, object value)
        {
            // A null SAD yields false, which XAD position 1 passes back.
            if (null == sad)
            {
                return false;
            }

            // Three primitive parts. Anything beyond "3" fails.
            switch (position)
            {
                case "":
                case "1":
                    sad.StreetOrMailingAddress.Value = Convert.ToString(value);
                    break;
                case "2":
                    sad.StreetName.Value = Convert.ToString(value);
                    break;
                case "3":
                    sad.DwellingNumber.Value = Convert.ToString(value);
                    break;
                default:
                    return false;
            }

            return true;
        }



        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.PL  数据类型 对应的子项值
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="position"></param>
        /// <param name="subcomponent"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToPL(NHapi.Model.V25.Datatype.PL pl, string position, string subcomponent, object value)
        {
            // A missing PL is reported as false, as in the other setters.
            if (null == pl)
            {
                return false;
            }
            // Most PL components are primitives. Positions 4 and 11 are HD composites and 10 is an
            // EI, and for these three the subcomponent chooses the inner part.
            switch (position)
            {
                case "":
                case "1":
                    pl.PointOfCare.Value = Convert.ToString(value);
                    break;
                case "2":
                    pl.Room.Value = Convert.ToString(value);
                    break;
                case "3":
                    pl.Bed.Value = Convert.ToString(value);
                    break;
                case "4":
                    // For the facility, a subcomponent of "" sets its NamespaceID through
                    // SetDataTypeToHD.
                    if (!SetDataTypeToHD(pl.Facility, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "5":
                    pl.LocationStatus.Value = Convert.ToString(value);
                    break;
                case "6":
                    pl.PersonLocationType.Value = Convert.ToString(value);
                    break;
                case "7":
                    pl.Building.Value = Convert.ToString(value);
                    break;
                case "8":
                    pl.Floor.Value = Convert.ToString(value);
                    break;
                case "9":
                    pl.LocationDescription.Value = Convert.ToString(value);
                    break;
                case "10":
                    // The comprehensive location identifier is an EI. For example, subcomponent
                    // "3" sets its UniversalID.
                    if (!SetDataTypeToEI(pl.ComprehensiveLocationIdentifier, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "11":
                    if (!SetDataTypeToHD(pl.AssigningAuthorityForLocation, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }


        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.FC  数据类型 对应的子项值
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="position"></param>
        /// <param name="subcomponent"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetDataTypeToFC(FC fc, string position, string subcomponent, object value)
        {
            // A null FC fails before the switch.
            if (null == fc)
            {
                return false;
            }

            // The financial class code is position 1, and position 2 is a TS effective date taking
            // the subcomponent as its position.
            switch (position)
            {
                case "":
                case "1":
                    fc.FinancialClassCode.Value = Convert.ToString(value);
                    break;
                case "2":
                    if (!SetDataTypeToTS(fc.EffectiveDate, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }


        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.EI  数据类型 对应的子项值
        /// </summary>
        /// <param name="ei">NHapi.Model.V25.Datatype.EI</param>
        /// <param name="position">子项位置</param>
        /// <param name="value">子项的值</param>
        /// <returns>true: 赋值成功，false: 赋值失败</returns>
        bool SetDataTypeToEI(EI ei, string position, object value)
        {
            // A null EI gives false, which PL position 10 returns as its own result.
            if (null == ei)
            {
                return false;
            }

            // EI has four primitive parts. "" and "1" both set the entity identifier.
            switch (position)
            {
                case "":
                case "1":
                    ei.EntityIdentifier.Value = Convert.ToString(value);
                    break;
                case "2":
                    ei.NamespaceID.Value = Convert.ToString(value);
                    break;
                case "3":
                    ei.UniversalID.Value = Convert.ToString(value);
                    break;
                case "4":
                    ei.UniversalIDType.Value = Convert.ToString(value);
                    break;
                default:
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Sets a component of an NDL. Only the name branch passes the subcomponent on, while the
        /// start, end and facility branches always pass string.Empty to their nested setter, so
        /// facility lands on the HD NamespaceID.
        /// </summary>
        bool SetDataTypeToNDL(NDL ndl, string position, string subcomponent, object value)
        {
            if (null == ndl)
            {
                return false;
            }

            switch (position)
            {
                case "":
                case "1":
                    // The name is a CNN. With an empty subcomponent, SetDataTypeToCNN also accepts
                    // a Person object and fills several name fields at once.
                    if (!SetDataTypeToCNN(ndl.Name, subcomponent, value))
                    {
                        return false;
                    }
                    break;
                case "2":
                    if (!SetDataTypeToTS(ndl.StartDateTime, string.Empty, value))
                    {
                        return false;
                    }
                    break;
                case "3":
                    if (!SetDataTypeToTS(ndl.EndDateTime, string.Empty, value))
                    {
                        return false;
                    }
                    break;
                case "4":
                    // Positions 4 to 6 and 8 to 11 are primitives converted with Convert.ToString.
                    ndl.PointOfCare.Value = Convert.ToString(value);
                    break;
                case "5":
                    ndl.Room.Value = Convert.ToString(value);
                    break;
                case "6":
                    ndl.Bed.Value = Convert.ToString(value);
                    break;
                case "7":
                    if (!SetDataTypeToHD(ndl.Facility, string.Empty, value))
                    {
                        return false;
                    }
                    break;
                case "8":
                    ndl.LocationStatus.Value = Convert.ToString(value);
                    break;
                case "9":
                    ndl.PatientLocationType.Value = Convert.ToString(value);
                    break;
                case "10":
                    ndl.Building.Value = Convert.ToString(value);
                    break;
                case "11":
                    ndl.Floor.Value = Convert.ToString(value);
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.XTN  数据类型 对应的子项值
        /// </summary>
        /// <param name="xtn">NHapi.Model.V25.Datatype.XTN</param>
        /// <param name="position">子项位置</param>
        /// <param name="value">子项的值</param>
        /// <returns>true: 赋值成功，false: 赋值失败</returns>

        bool SetDataTypeToXTN(XTN xtn, string position, string value)
        {
            // Unlike the object-valued setters, this one refuses a null or empty value as well as
            // a null target. An XTN component therefore cannot be cleared to "" through this
            // method.
            if (null == xtn || string.IsNullOrEmpty(value))
            {
                return false;
            }

            // Twelve components are mapped. "" and "1" both set the telephone number.
            switch (position)
            {
                case "":
                case "1":
                    xtn.TelephoneNumber.Value = value;
                    break;
                case "2":
                    xtn.TelecommunicationUseCode.Value = value;
                    break;
                case "3":
                    xtn.TelecommunicationEquipmentType.Value = value;
                    break;
                case "4":
                    xtn.EmailAddress.Value = value;
                    break;
                case "5":
                    xtn.CountryCode.Value = value;
                    break;
                case "6":
                    xtn.AreaCityCode.Value = value;
                    break;
                case "7":
                    xtn.LocalNumber.Value = value;
                    break;
                case "8":
                    xtn.Extension.Value = value;
                    break;
                case "9":
                    xtn.AnyText.Value = value;
                    break;
                case "10":
                    xtn.ExtensionPrefix.Value = value;
                    break;
                case "11":
                    xtn.SpeedDialCode.Value = value;
                    break;
                case "12":
                    xtn.UnformattedTelephoneNumber.Value = value;
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Overload for callers that have no subposition. It forwards with string.Empty, so
        /// position "2" sets FamilyName.Surname and "9" sets the assigning authority NamespaceID.
        /// </summary>
        bool SetDataTypeToXCN(XCN xcn, string position, object value)
        {
            return SetDataTypeToXCN(xcn, position, string.Empty, value);
        }



        bool SetDataTypeToCNN(CNN cnn, string position, object value)
        {
            // A null value is refused as well, because the value's runtime type chooses the branch
            // below and cannot be read from null.
            if ((null == cnn) || (null == value))
            {
                return false;
            }

            // The type test is exact, so only an object whose runtime type is Person, given with
            // an empty position, fills ID and names together. Empty Person fields are skipped,
            // which keeps any content already in those CNN fields.
            if (value.GetType().Equals(typeof(ParameterDefine.Person)) && string.IsNullOrEmpty(position))
            {
                Person p = value as Person;
                if (!string.IsNullOrEmpty(p.PatientID))
                {
                    cnn.IDNumber.Value = p.PatientID;
                }

                if (!string.IsNullOrEmpty(p.FamilyName))
                {
                    cnn.FamilyName.Value = p.FamilyName;
                }

                if (!string.IsNullOrEmpty(p.MiddleName))
                {
                    cnn.SecondAndFurtherGivenNamesOrInitialsThereof.Value = p.MiddleName;
                }

                if (!string.IsNullOrEmpty(p.GivenName))
                {
                    cnn.GivenName.Value = p.GivenName;
                }
            }
            else if (value.GetType().Equals(typeof(string)))
            {
                // A string value is mapped by position onto the nine CNN components. In a CNN the
                // family name is a primitive, so no subposition is involved.
                switch (position)
                {
                    case "":
                    case "1":
                        cnn.IDNumber.Value = Convert.ToString(value);
                        break;
                    case "2":
                        cnn.FamilyName.Value = Convert.ToString(value);
                        break;
                    case "3":
                        cnn.GivenName.Value = Convert.ToString(value);
                        break;
                    case "4":
                        cnn.SecondAndFurtherGivenNamesOrInitialsThereof.Value = Convert.ToString(value);
                        break;
                    case "5":
                        cnn.SuffixEgJRorIII.Value = Convert.ToString(value);
                        break;
                    case "6":
                        cnn.PrefixEgDR.Value = Convert.ToString(value);
                        break;
                    case "7":
                        cnn.DegreeEgMD.Value = Convert.ToString(value);
                        break;
                    case "8":
                        cnn.SourceTable.Value = Convert.ToString(value);
                        break;
                    case "9":
                        cnn.AssigningAuthorityNamespaceID.Value = Convert.ToString(value);
                        break;
                    default:
                        // An unknown position with a string value returns false and writes
                        // nothing.
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.XCN  数据类型 对应的子项值
        /// </summary>
        /// <param name="xcn">NHapi.Model.V25.Datatype.XCN</param>
        /// <param name="position">子项位置</param>
        /// <param name="subposition"></param>
        /// <param name="value">子项的值</param>
        /// <returns>true: 赋值成功，false: 赋值失败</returns>
        bool SetDataTypeToXCN(XCN xcn, string position, string subposition, object value)
        {
            // Null target or null value returns false, for the same reason as in SetDataTypeToCNN.
            if ((null == xcn) || (null == value))
            {
                return false;
            }

            // Same exact-type Person branch as CNN. Here the family name goes into
            // FamilyName.Surname, because an XCN family name is an FN composite.
            if (value.GetType().Equals(typeof(ParameterDefine.Person)) && string.IsNullOrEmpty(position))
            {
                Person p = value as Person;
                if (!string.IsNullOrEmpty(p.PatientID))
                {
                    xcn.IDNumber.Value = p.PatientID;
                }

                if (!string.IsNullOrEmpty(p.FamilyName))
                {
                    xcn.FamilyName.Surname.Value = p.FamilyName;
                }

                if (!string.IsNullOrEmpty(p.MiddleName))
                {
                    xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value = p.MiddleName;
                }

                if (!string.IsNullOrEmpty(p.GivenName))
                {
                    xcn.GivenName.Value = p.GivenName;
                }
            }
            else if (value.GetType().Equals(typeof(string)))
            {
                switch (position)
                {
                    case "":
                    case "1":
                        xcn.IDNumber.Value = Convert.ToString(value);
                        break;
                    case "2":
                        // With no subposition, position "2" writes the surname. Subpositions "1"
                        // to "3" pick Surname, OwnSurnamePrefix or OwnSurname, so "2" with "3"
                        // sets OwnSurname, and "2" with "4" returns false.
                        if (string.IsNullOrEmpty(subposition))
                        {
                            xcn.FamilyName.Surname.Value = Convert.ToString(value);
                        }
                        else
                        {
                            switch (subposition)
                            {
                                case "1":
                                    xcn.FamilyName.Surname.Value = Convert.ToString(value);
                                    break;
                                case "2":
                                    xcn.FamilyName.OwnSurnamePrefix.Value = Convert.ToString(value);
                                    break;
                                case "3":
                                    xcn.FamilyName.OwnSurname.Value = Convert.ToString(value);
                                    break;
                                default:
                                    return false;
                            }
                        }
                        break;
                    case "3":
                        xcn.GivenName.Value = Convert.ToString(value);
                        break;
                    case "4":
                        xcn.SecondAndFurtherGivenNamesOrInitialsThereof.Value = Convert.ToString(value);
                        break;
                    case "5":
                        xcn.SuffixEgJRorIII.Value = Convert.ToString(value);
                        break;
                    case "6":
                        xcn.PrefixEgDR.Value = Convert.ToString(value);
                        break;
                    case "7":
                        xcn.DegreeEgMD.Value = Convert.ToString(value);
                        break;
                    case "8":
                        xcn.SourceTable.Value = Convert.ToString(value);
                        break;
                    case "9":
                        // An empty subposition sets the assigning authority NamespaceID. Otherwise
                        // the result of SetDataTypeToHD is returned directly, so "9" with "2" sets
                        // UniversalID and "9" with "5" returns false.
                        if (string.IsNullOrEmpty(subposition))
                        {
                            xcn.AssigningAuthority.NamespaceID.Value = Convert.ToString(value);
                        }
                        else
                        {
                            return SetDataTypeToHD(xcn.AssigningAuthority, subposition, Convert.ToString(value));
                        }

                        break;
                    default:
                        return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 设置 NHapi.Model.V25.Datatype.HD  数据类型 对应的子项值
        /// </summary>
        /// <param name="hd">NHapi.Model.V25.Datatype.HD</param>
        /// <param name="position">子项位置</param>
        /// <param name="value">子项的值</param>
        /// <returns>true: 赋值成功，false: 赋值失败</returns>
        bool SetDataTypeToHD(HD hd, string position, object value)
        {
            // A null HD yields false, and callers in CX, PL, NDL and XCN pass that on.
            if (null == hd)
            {
                return false;
            }

            // HD has three primitive parts: "" or "1" NamespaceID, "2" UniversalID, "3"
            // UniversalIDType. A null value becomes "" through Convert.ToString.
            switch (position)
            {
                case "":
                case "1":
                    hd.NamespaceID.Value = Convert.ToString(value);
                    break;
                case "2":
                    hd.UniversalID.Value = Convert.ToString(value);
                    break;
                case "3":
                    hd.UniversalIDType.Value = Convert.ToString(value);
                    break;
                default:
                    return false;
            }

            return true;
        }

    }
}
