// Stand-in for the nHapi library's HL7 v2.5 model (NHapi.Model.V25.Datatype): only the types, fields and
// members that the SolroRio gateway uses, laid out as HL7 v2.5 defines them. Written from the gateway's calls.
using NHapi.Base.Model;

namespace NHapi.Model.V25.Datatype
{
    public class ST : AbstractPrimitive
    {
        public ST(IMessage message) : base(message) { }
    }

    /// <summary>
    /// This stub gives ID only a constructor taking the message, so no HL7 table number can be set
    /// or read, unlike nHapi, whose ID also takes a table number in its constructor and exposes it
    /// as the Table property.
    /// </summary>
    public class ID : AbstractPrimitive
    {
        public ID(IMessage message) : base(message) { }
    }

    /// <summary>
    /// As with ID, this stub gives IS no table number, unlike nHapi, whose IS also has a
    /// constructor taking a table number and a Table property.
    /// </summary>
    public class IS : AbstractPrimitive
    {
        public IS(IMessage message) : base(message) { }
    }

    public class NM : AbstractPrimitive
    {
        public NM(IMessage message) : base(message) { }
    }

    public class SI : AbstractPrimitive
    {
        public SI(IMessage message) : base(message) { }
    }

    public class TX : AbstractPrimitive
    {
        public TX(IMessage message) : base(message) { }
    }

    public class FT : AbstractPrimitive
    {
        public FT(IMessage message) : base(message) { }
    }

    public class DT : AbstractPrimitive
    {
        public DT(IMessage message) : base(message) { }
    }

    public class TM : AbstractPrimitive
    {
        public TM(IMessage message) : base(message) { }
    }

    public class TS : AbstractComposite
    {
        public TS(IMessage message) : base(message, typeof(DTM), typeof(ID)) { }

        public DTM Time => (DTM)this[0];
        public ID DegreeOfPrecision => (ID)this[1];
    }

    public class CE : AbstractComposite
    {
        public CE(IMessage message) : base(message, typeof(ST), typeof(ST), typeof(ID), typeof(ST), typeof(ST), typeof(ID)) { }

        public ST Identifier => (ST)this[0];
        public ST Text => (ST)this[1];
        public ID NameOfCodingSystem => (ID)this[2];
        public ST AlternateIdentifier => (ST)this[3];
        public ST AlternateText => (ST)this[4];
        public ID NameOfAlternateCodingSystem => (ID)this[5];
    }

    public class CWE : AbstractComposite
    {
        public CWE(IMessage message) : base(message, typeof(ST), typeof(ST), typeof(ID), typeof(ST), typeof(ST), typeof(ID), typeof(ST), typeof(ST), typeof(ST)) { }

        public ST Identifier => (ST)this[0];
        public ST Text => (ST)this[1];
        public ID NameOfCodingSystem => (ID)this[2];
        public ST AlternateIdentifier => (ST)this[3];
        public ST AlternateText => (ST)this[4];
        public ID NameOfAlternateCodingSystem => (ID)this[5];
        public ST CodingSystemVersionID => (ST)this[6];
        public ST AlternateCodingSystemVersionID => (ST)this[7];
        public ST OriginalText => (ST)this[8];
    }

    public class HD : AbstractComposite
    {
        public HD(IMessage message) : base(message, typeof(IS), typeof(ST), typeof(ID)) { }

        public IS NamespaceID => (IS)this[0];
        public ST UniversalID => (ST)this[1];
        public ID UniversalIDType => (ID)this[2];
    }

    public class EI : AbstractComposite
    {
        public EI(IMessage message) : base(message, typeof(ST), typeof(IS), typeof(ST), typeof(ID)) { }

        public ST EntityIdentifier => (ST)this[0];
        public IS NamespaceID => (IS)this[1];
        public ST UniversalID => (ST)this[2];
        public ID UniversalIDType => (ID)this[3];
    }

    public class EIP : AbstractComposite
    {
        public EIP(IMessage message) : base(message, typeof(EI), typeof(EI)) { }

        public EI PlacerAssignedIdentifier => (EI)this[0];
        public EI FillerAssignedIdentifier => (EI)this[1];
    }

    public class CX : AbstractComposite
    {
        public CX(IMessage message) : base(message, typeof(ST), typeof(ST), typeof(ID), typeof(HD), typeof(ID), typeof(HD), typeof(DT), typeof(DT), typeof(CWE), typeof(CWE)) { }

        public ST IDNumber => (ST)this[0];
        public ST CheckDigit => (ST)this[1];
        public ID CheckDigitScheme => (ID)this[2];
        public HD AssigningAuthority => (HD)this[3];
        public ID IdentifierTypeCode => (ID)this[4];
        public HD AssigningFacility => (HD)this[5];
        public DT EffectiveDate => (DT)this[6];
        public DT ExpirationDate => (DT)this[7];
        public CWE AssigningJurisdiction => (CWE)this[8];
        public CWE AssigningAgencyOrDepartment => (CWE)this[9];
    }

    public class FN : AbstractComposite
    {
        public FN(IMessage message) : base(message, typeof(ST), typeof(ST), typeof(ST), typeof(ST), typeof(ST)) { }

        public ST Surname => (ST)this[0];
        public ST OwnSurnamePrefix => (ST)this[1];
        public ST OwnSurname => (ST)this[2];
        public ST SurnamePrefixFromPartnerSpouse => (ST)this[3];
        public ST SurnameFromPartnerSpouse => (ST)this[4];
    }

    public class XPN : AbstractComposite
    {
        public XPN(IMessage message) : base(message, typeof(FN), typeof(ST), typeof(ST), typeof(ST), typeof(ST), typeof(IS), typeof(ID), typeof(ID), typeof(CE), typeof(DR), typeof(ID), typeof(TS), typeof(TS), typeof(ST)) { }

        public FN FamilyName => (FN)this[0];
        public ST GivenName => (ST)this[1];
        public ST SecondAndFurtherGivenNamesOrInitialsThereof => (ST)this[2];
        public ST SuffixEgJRorIII => (ST)this[3];
        public ST PrefixEgDR => (ST)this[4];
        public IS DegreeEgMD => (IS)this[5];
        public ID NameTypeCode => (ID)this[6];
        public ID NameRepresentationCode => (ID)this[7];
        public CE NameContext => (CE)this[8];
        public DR NameValidityRange => (DR)this[9];
        public ID NameAssemblyOrder => (ID)this[10];
        public TS EffectiveDate => (TS)this[11];
        public TS ExpirationDate => (TS)this[12];
        public ST ProfessionalSuffix => (ST)this[13];
    }

    public class XCN : AbstractComposite
    {
        public XCN(IMessage message) : base(message, typeof(ST), typeof(FN), typeof(ST), typeof(ST), typeof(ST), typeof(ST), typeof(IS), typeof(IS), typeof(HD), typeof(ID), typeof(ST), typeof(ID), typeof(ID), typeof(HD), typeof(ID), typeof(CE), typeof(DR), typeof(ID), typeof(TS), typeof(TS), typeof(ST), typeof(CWE), typeof(CWE)) { }

        public ST IDNumber => (ST)this[0];
        public FN FamilyName => (FN)this[1];
        public ST GivenName => (ST)this[2];
        public ST SecondAndFurtherGivenNamesOrInitialsThereof => (ST)this[3];
        public ST SuffixEgJRorIII => (ST)this[4];
        public ST PrefixEgDR => (ST)this[5];
        public IS DegreeEgMD => (IS)this[6];
        public IS SourceTable => (IS)this[7];
        public HD AssigningAuthority => (HD)this[8];
        public ID NameTypeCode => (ID)this[9];
        public ST IdentifierCheckDigit => (ST)this[10];
        public ID CheckDigitScheme => (ID)this[11];
        public ID IdentifierTypeCode => (ID)this[12];
        public HD AssigningFacility => (HD)this[13];
        public ID NameRepresentationCode => (ID)this[14];
        public CE NameContext => (CE)this[15];
        public DR NameValidityRange => (DR)this[16];
        public ID NameAssemblyOrder => (ID)this[17];
        public TS EffectiveDate => (TS)this[18];
        public TS ExpirationDate => (TS)this[19];
        public ST ProfessionalSuffix => (ST)this[20];
        public CWE AssigningJurisdiction => (CWE)this[21];
        public CWE AssigningAgencyOrDepartment => (CWE)this[22];
    }

    public class CNN : AbstractComposite
    {
        public CNN(IMessage message) : base(message, typeof(ST), typeof(ST), typeof(ST), typeof(ST), typeof(ST), typeof(ST), typeof(IS), typeof(IS), typeof(IS), typeof(ST), typeof(ID)) { }

        public ST IDNumber => (ST)this[0];
        public ST FamilyName => (ST)this[1];
        public ST GivenName => (ST)this[2];
        public ST SecondAndFurtherGivenNamesOrInitialsThereof => (ST)this[3];
        public ST SuffixEgJRorIII => (ST)this[4];
        public ST PrefixEgDR => (ST)this[5];
        public IS DegreeEgMD => (IS)this[6];
        public IS SourceTable => (IS)this[7];
        public IS AssigningAuthorityNamespaceID => (IS)this[8];
        public ST AssigningAuthorityUniversalID => (ST)this[9];
        public ID AssigningAuthorityUniversalIDType => (ID)this[10];
    }

    public class NDL : AbstractComposite
    {
        public NDL(IMessage message) : base(message, typeof(CNN), typeof(TS), typeof(TS), typeof(IS), typeof(IS), typeof(IS), typeof(HD), typeof(IS), typeof(IS), typeof(IS), typeof(IS)) { }

        public CNN Name => (CNN)this[0];
        public TS StartDateTime => (TS)this[1];
        public TS EndDateTime => (TS)this[2];
        public IS PointOfCare => (IS)this[3];
        public IS Room => (IS)this[4];
        public IS Bed => (IS)this[5];
        public HD Facility => (HD)this[6];
        public IS LocationStatus => (IS)this[7];
        public IS PatientLocationType => (IS)this[8];
        public IS Building => (IS)this[9];
        public IS Floor => (IS)this[10];
    }

    public class PL : AbstractComposite
    {
        public PL(IMessage message) : base(message, typeof(IS), typeof(IS), typeof(IS), typeof(HD), typeof(IS), typeof(IS), typeof(IS), typeof(IS), typeof(ST), typeof(EI), typeof(HD)) { }

        public IS PointOfCare => (IS)this[0];
        public IS Room => (IS)this[1];
        public IS Bed => (IS)this[2];
        public HD Facility => (HD)this[3];
        public IS LocationStatus => (IS)this[4];
        public IS PersonLocationType => (IS)this[5];
        public IS Building => (IS)this[6];
        public IS Floor => (IS)this[7];
        public ST LocationDescription => (ST)this[8];
        public EI ComprehensiveLocationIdentifier => (EI)this[9];
        public HD AssigningAuthorityForLocation => (HD)this[10];
    }

    public class SAD : AbstractComposite
    {
        public SAD(IMessage message) : base(message, typeof(ST), typeof(ST), typeof(ST)) { }

        public ST StreetOrMailingAddress => (ST)this[0];
        public ST StreetName => (ST)this[1];
        public ST DwellingNumber => (ST)this[2];
    }

    public class XAD : AbstractComposite
    {
        public XAD(IMessage message) : base(message, typeof(SAD), typeof(ST), typeof(ST), typeof(ST), typeof(ST), typeof(ID), typeof(ID), typeof(ST), typeof(IS), typeof(IS), typeof(ID), typeof(DR), typeof(TS), typeof(TS)) { }

        public SAD StreetAddress => (SAD)this[0];
        public ST OtherDesignation => (ST)this[1];
        public ST City => (ST)this[2];
        public ST StateOrProvince => (ST)this[3];
        public ST ZipOrPostalCode => (ST)this[4];
        public ID Country => (ID)this[5];
        public ID AddressType => (ID)this[6];
        public ST OtherGeographicDesignation => (ST)this[7];
        public IS CountyParishCode => (IS)this[8];
        public IS CensusTract => (IS)this[9];
        public ID AddressRepresentationCode => (ID)this[10];
        public DR AddressValidityRange => (DR)this[11];
        public TS EffectiveDate => (TS)this[12];
        public TS ExpirationDate => (TS)this[13];
    }

    public class XTN : AbstractComposite
    {
        public XTN(IMessage message) : base(message, typeof(ST), typeof(ID), typeof(ID), typeof(ST), typeof(NM), typeof(NM), typeof(NM), typeof(NM), typeof(ST), typeof(ST), typeof(ST), typeof(ST)) { }

        public ST TelephoneNumber => (ST)this[0];
        public ID TelecommunicationUseCode => (ID)this[1];
        public ID TelecommunicationEquipmentType => (ID)this[2];
        public ST EmailAddress => (ST)this[3];
        public NM CountryCode => (NM)this[4];
        public NM AreaCityCode => (NM)this[5];
        public NM LocalNumber => (NM)this[6];
        public NM Extension => (NM)this[7];
        public ST AnyText => (ST)this[8];
        public ST ExtensionPrefix => (ST)this[9];
        public ST SpeedDialCode => (ST)this[10];
        public ST UnformattedTelephoneNumber => (ST)this[11];
    }

    public class DR : AbstractComposite
    {
        public DR(IMessage message) : base(message, typeof(TS), typeof(TS)) { }

        public TS RangeStartDateTime => (TS)this[0];
        public TS RangeEndDateTime => (TS)this[1];
    }

    public class DLN : AbstractComposite
    {
        public DLN(IMessage message) : base(message, typeof(ST), typeof(IS), typeof(DT)) { }

        public ST LicenseNumber => (ST)this[0];
        public IS IssuingStateProvinceCountry => (IS)this[1];
        public DT ExpirationDate => (DT)this[2];
    }

    public class FC : AbstractComposite
    {
        public FC(IMessage message) : base(message, typeof(IS), typeof(TS)) { }

        public IS FinancialClassCode => (IS)this[0];
        public TS EffectiveDate => (TS)this[1];
    }

    public class CQ : AbstractComposite
    {
        public CQ(IMessage message) : base(message, typeof(NM), typeof(CE)) { }

        public NM Quantity => (NM)this[0];
        public CE Units => (CE)this[1];
    }

    public class RI : AbstractComposite
    {
        public RI(IMessage message) : base(message, typeof(IS), typeof(ST)) { }

        public IS RepeatPattern => (IS)this[0];
        public ST ExplicitTimeInterval => (ST)this[1];
    }

    public class TQ : AbstractComposite
    {
        public TQ(IMessage message) : base(message, typeof(CQ), typeof(RI), typeof(ST), typeof(TS), typeof(TS), typeof(ST), typeof(ST), typeof(TX), typeof(ID), typeof(ST), typeof(CE), typeof(NM)) { }

        public CQ Quantity => (CQ)this[0];
        public RI Interval => (RI)this[1];
        public ST Duration => (ST)this[2];
        public TS StartDateTime => (TS)this[3];
        public TS EndDateTime => (TS)this[4];
        public ST Priority => (ST)this[5];
        public ST Condition => (ST)this[6];
        public TX Text => (TX)this[7];
        public ID Conjunction => (ID)this[8];
        public ST OrderSequencing => (ST)this[9];
        public CE OccurrenceDuration => (CE)this[10];
        public NM TotalOccurrences => (NM)this[11];
    }

    public class SPS : AbstractComposite
    {
        public SPS(IMessage message) : base(message, typeof(CWE), typeof(CWE), typeof(TX), typeof(CWE), typeof(CWE), typeof(CWE), typeof(CWE)) { }

        public CWE SpecimenSourceNameOrCode => (CWE)this[0];
        public CWE Additives => (CWE)this[1];
        public TX SpecimenCollectionMethod => (TX)this[2];
        public CWE BodySite => (CWE)this[3];
        public CWE SiteModifier => (CWE)this[4];
        public CWE CollectionMethodModifierCode => (CWE)this[5];
        public CWE SpecimenRole => (CWE)this[6];
    }

    public class VR : AbstractComposite
    {
        public VR(IMessage message) : base(message, typeof(ST), typeof(ST)) { }

        public ST FirstDataCodeValue => (ST)this[0];
        public ST LastDataCodeValue => (ST)this[1];
    }

    public class SN : AbstractComposite
    {
        public SN(IMessage message) : base(message, typeof(ST), typeof(NM), typeof(ST), typeof(NM)) { }

        public ST Comparator => (ST)this[0];
        public NM Num1 => (NM)this[1];
        public ST SeparatorSuffix => (ST)this[2];
        public NM Num2 => (NM)this[3];
    }

    public class RP : AbstractComposite
    {
        public RP(IMessage message) : base(message, typeof(ST), typeof(HD), typeof(ID), typeof(ID)) { }

        public ST Pointer => (ST)this[0];
        public HD ApplicationID => (HD)this[1];
        public ID TypeOfData => (ID)this[2];
        public ID Subtype => (ID)this[3];
    }

    public class MSG : AbstractComposite
    {
        public MSG(IMessage message) : base(message, typeof(ID), typeof(ID), typeof(ID)) { }

        public ID MessageCode => (ID)this[0];
        public ID TriggerEvent => (ID)this[1];
        public ID MessageStructure => (ID)this[2];
    }

    public class VID : AbstractComposite
    {
        public VID(IMessage message) : base(message, typeof(ID), typeof(CE), typeof(CE)) { }

        public ID VersionID => (ID)this[0];
        public CE InternationalizationCode => (CE)this[1];
        public CE InternationalVersionID => (CE)this[2];
    }

    public class PT : AbstractComposite
    {
        public PT(IMessage message) : base(message, typeof(ID), typeof(ID)) { }

        public ID ProcessingID => (ID)this[0];
        public ID ProcessingMode => (ID)this[1];
    }

    public class QIP : AbstractComposite
    {
        public QIP(IMessage message) : base(message, typeof(ST), typeof(ST)) { }

        public ST SegmentFieldName => (ST)this[0];
        public ST Values => (ST)this[1];
    }

    public class NA : AbstractComposite
    {
        public NA(IMessage message) : base(message, typeof(NM), typeof(NM), typeof(NM), typeof(NM)) { }

        public NM Value1 => (NM)this[0];
        public NM Value2 => (NM)this[1];
        public NM Value3 => (NM)this[2];
        public NM Value4 => (NM)this[3];
    }

    public class MA : AbstractComposite
    {
        public MA(IMessage message) : base(message, typeof(NM), typeof(NM), typeof(NM), typeof(NM), typeof(NM), typeof(NM)) { }

        public NM Sample1FromChannel1 => (NM)this[0];
        public NM Sample1FromChannel2 => (NM)this[1];
        public NM Sample1FromChannelN => (NM)this[2];
        public NM Sample2FromChannel1 => (NM)this[3];
        public NM Sample2FromChannelN => (NM)this[4];
        public NM SampleNFromChannelN => (NM)this[5];
    }
}
