// Stand-in for the nHapi library's HL7 v2.5 model (NHapi.Model.V25.Segment): only the types, fields and
// members that the SolroRio gateway uses, laid out as HL7 v2.5 defines them. Written from the gateway's calls.
using NHapi.Base.Model;
using NHapi.Model.V25.Datatype;

namespace NHapi.Model.V25.Segment
{
    public class MSH : AbstractSegment
    {
        public MSH(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("ST ST HD HD HD HD TS ST MSG ST PT VID NM ST ID ID ID ID CE ID EI");
        }

        public ST FieldSeparator => Field<ST>(1);
        public ST EncodingCharacters => Field<ST>(2);
        public HD SendingApplication => Field<HD>(3);
        public HD SendingFacility => Field<HD>(4);
        public HD ReceivingApplication => Field<HD>(5);
        public HD ReceivingFacility => Field<HD>(6);
        public TS DateTimeOfMessage => Field<TS>(7);
        public ST Security => Field<ST>(8);
        public MSG MessageType => Field<MSG>(9);
        public ST MessageControlID => Field<ST>(10);
        public PT ProcessingID => Field<PT>(11);
        public VID VersionID => Field<VID>(12);
        public NM SequenceNumber => Field<NM>(13);
        public ST ContinuationPointer => Field<ST>(14);
        public ID AcceptAcknowledgmentType => Field<ID>(15);
        public ID ApplicationAcknowledgmentType => Field<ID>(16);
        public ID CountryCode => Field<ID>(17);
        public ID GetCharacterSet(int rep) => Field<ID>(18, rep);
        public ID[] GetCharacterSet() => All<ID>(18);
        public int CharacterSetRepetitionsUsed => RepetitionsUsed(18);
        public CE PrincipalLanguageOfMessage => Field<CE>(19);
        public ID AlternateCharacterSetHandlingScheme => Field<ID>(20);
        public EI GetMessageProfileIdentifier(int rep) => Field<EI>(21, rep);
        public EI[] GetMessageProfileIdentifier() => All<EI>(21);
        public int MessageProfileIdentifierRepetitionsUsed => RepetitionsUsed(21);
    }

    public class EVN : AbstractSegment
    {
        public EVN(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("ID TS TS IS XCN TS HD");
        }

        public ID EventTypeCode => Field<ID>(1);
        public TS RecordedDateTime => Field<TS>(2);
        public TS DateTimePlannedEvent => Field<TS>(3);
        public IS EventReasonCode => Field<IS>(4);
        public XCN GetOperatorID(int rep) => Field<XCN>(5, rep);
        public XCN[] GetOperatorID() => All<XCN>(5);
        public int OperatorIDRepetitionsUsed => RepetitionsUsed(5);
        public TS EventOccurred => Field<TS>(6);
        public HD EventFacility => Field<HD>(7);
    }

    public class PID : AbstractSegment
    {
        public PID(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI CX CX CX XPN XPN TS IS XPN CE XAD IS XTN XTN CE CE CE CX ST DLN CX CE ST ID NM CE CE CE TS ID ID IS TS HD CE CE ST CE CWE");
        }

        public SI SetIDPID => Field<SI>(1);
        public CX PatientID => Field<CX>(2);
        public CX GetPatientIdentifierList(int rep) => Field<CX>(3, rep);
        public CX[] GetPatientIdentifierList() => All<CX>(3);
        public int PatientIdentifierListRepetitionsUsed => RepetitionsUsed(3);
        public CX GetAlternatePatientIDPID(int rep) => Field<CX>(4, rep);
        public CX[] GetAlternatePatientIDPID() => All<CX>(4);
        public int AlternatePatientIDPIDRepetitionsUsed => RepetitionsUsed(4);
        public XPN GetPatientName(int rep) => Field<XPN>(5, rep);
        public XPN[] GetPatientName() => All<XPN>(5);
        public int PatientNameRepetitionsUsed => RepetitionsUsed(5);
        public XPN GetMotherSMaidenName(int rep) => Field<XPN>(6, rep);
        public XPN[] GetMotherSMaidenName() => All<XPN>(6);
        public int MotherSMaidenNameRepetitionsUsed => RepetitionsUsed(6);
        public TS DateTimeOfBirth => Field<TS>(7);
        public IS AdministrativeSex => Field<IS>(8);
        public XPN GetPatientAlias(int rep) => Field<XPN>(9, rep);
        public XPN[] GetPatientAlias() => All<XPN>(9);
        public int PatientAliasRepetitionsUsed => RepetitionsUsed(9);
        public CE GetRace(int rep) => Field<CE>(10, rep);
        public CE[] GetRace() => All<CE>(10);
        public int RaceRepetitionsUsed => RepetitionsUsed(10);
        public XAD GetPatientAddress(int rep) => Field<XAD>(11, rep);
        public XAD[] GetPatientAddress() => All<XAD>(11);
        public int PatientAddressRepetitionsUsed => RepetitionsUsed(11);
        public IS CountyCode => Field<IS>(12);
        public XTN GetPhoneNumberHome(int rep) => Field<XTN>(13, rep);
        public XTN[] GetPhoneNumberHome() => All<XTN>(13);
        public int PhoneNumberHomeRepetitionsUsed => RepetitionsUsed(13);
        public XTN GetPhoneNumberBusiness(int rep) => Field<XTN>(14, rep);
        public XTN[] GetPhoneNumberBusiness() => All<XTN>(14);
        public int PhoneNumberBusinessRepetitionsUsed => RepetitionsUsed(14);
        public CE PrimaryLanguage => Field<CE>(15);
        public CE MaritalStatus => Field<CE>(16);
        public CE Religion => Field<CE>(17);
        public CX PatientAccountNumber => Field<CX>(18);
        public ST SSNNumberPatient => Field<ST>(19);
        public DLN DriverSLicenseNumberPatient => Field<DLN>(20);
        public CX GetMotherSIdentifier(int rep) => Field<CX>(21, rep);
        public CX[] GetMotherSIdentifier() => All<CX>(21);
        public int MotherSIdentifierRepetitionsUsed => RepetitionsUsed(21);
        public CE GetEthnicGroup(int rep) => Field<CE>(22, rep);
        public CE[] GetEthnicGroup() => All<CE>(22);
        public int EthnicGroupRepetitionsUsed => RepetitionsUsed(22);
        public ST BirthPlace => Field<ST>(23);
        public ID MultipleBirthIndicator => Field<ID>(24);
        public NM BirthOrder => Field<NM>(25);
        public CE GetCitizenship(int rep) => Field<CE>(26, rep);
        public CE[] GetCitizenship() => All<CE>(26);
        public int CitizenshipRepetitionsUsed => RepetitionsUsed(26);
        public CE VeteransMilitaryStatus => Field<CE>(27);
        public CE Nationality => Field<CE>(28);
        public TS PatientDeathDateAndTime => Field<TS>(29);
        public ID PatientDeathIndicator => Field<ID>(30);
        public ID IdentityUnknownIndicator => Field<ID>(31);
        public IS GetIdentityReliabilityCode(int rep) => Field<IS>(32, rep);
        public IS[] GetIdentityReliabilityCode() => All<IS>(32);
        public int IdentityReliabilityCodeRepetitionsUsed => RepetitionsUsed(32);
        public TS LastUpdateDateTime => Field<TS>(33);
        public HD LastUpdateFacility => Field<HD>(34);
        public CE SpeciesCode => Field<CE>(35);
        public CE BreedCode => Field<CE>(36);
        public ST Strain => Field<ST>(37);
        public CE ProductionClassCode => Field<CE>(38);
        public CWE GetTribalCitizenship(int rep) => Field<CWE>(39, rep);
        public CWE[] GetTribalCitizenship() => All<CWE>(39);
        public int TribalCitizenshipRepetitionsUsed => RepetitionsUsed(39);
    }

    public class PV1 : AbstractSegment
    {
        public PV1(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI IS PL IS CX PL XCN XCN XCN IS PL IS IS IS IS IS XCN IS CX FC IS IS IS IS DT NM NM IS IS DT IS NM NM IS DT IS ST CE IS IS IS PL PL TS TS NM NM NM NM CX IS XCN");
        }

        public SI SetIDPV1 => Field<SI>(1);
        public IS PatientClass => Field<IS>(2);
        public PL AssignedPatientLocation => Field<PL>(3);
        public IS AdmissionType => Field<IS>(4);
        public CX PreadmitNumber => Field<CX>(5);
        public PL PriorPatientLocation => Field<PL>(6);
        public XCN GetAttendingDoctor(int rep) => Field<XCN>(7, rep);
        public XCN[] GetAttendingDoctor() => All<XCN>(7);
        public int AttendingDoctorRepetitionsUsed => RepetitionsUsed(7);
        public XCN GetReferringDoctor(int rep) => Field<XCN>(8, rep);
        public XCN[] GetReferringDoctor() => All<XCN>(8);
        public int ReferringDoctorRepetitionsUsed => RepetitionsUsed(8);
        public XCN GetConsultingDoctor(int rep) => Field<XCN>(9, rep);
        public XCN[] GetConsultingDoctor() => All<XCN>(9);
        public int ConsultingDoctorRepetitionsUsed => RepetitionsUsed(9);
        public IS HospitalService => Field<IS>(10);
        public PL TemporaryLocation => Field<PL>(11);
        public IS PreadmitTestIndicator => Field<IS>(12);
        public IS ReAdmissionIndicator => Field<IS>(13);
        public IS AdmitSource => Field<IS>(14);
        public IS GetAmbulatoryStatus(int rep) => Field<IS>(15, rep);
        public IS[] GetAmbulatoryStatus() => All<IS>(15);
        public int AmbulatoryStatusRepetitionsUsed => RepetitionsUsed(15);
        public IS VIPIndicator => Field<IS>(16);
        public XCN GetAdmittingDoctor(int rep) => Field<XCN>(17, rep);
        public XCN[] GetAdmittingDoctor() => All<XCN>(17);
        public int AdmittingDoctorRepetitionsUsed => RepetitionsUsed(17);
        public IS PatientType => Field<IS>(18);
        public CX VisitNumber => Field<CX>(19);
        public FC GetFinancialClass(int rep) => Field<FC>(20, rep);
        public FC[] GetFinancialClass() => All<FC>(20);
        public int FinancialClassRepetitionsUsed => RepetitionsUsed(20);
        public IS ChargePriceIndicator => Field<IS>(21);
        public IS CourtesyCode => Field<IS>(22);
        public IS CreditRating => Field<IS>(23);
        public IS GetContractCode(int rep) => Field<IS>(24, rep);
        public IS[] GetContractCode() => All<IS>(24);
        public int ContractCodeRepetitionsUsed => RepetitionsUsed(24);
        public DT GetContractEffectiveDate(int rep) => Field<DT>(25, rep);
        public DT[] GetContractEffectiveDate() => All<DT>(25);
        public int ContractEffectiveDateRepetitionsUsed => RepetitionsUsed(25);
        public NM GetContractAmount(int rep) => Field<NM>(26, rep);
        public NM[] GetContractAmount() => All<NM>(26);
        public int ContractAmountRepetitionsUsed => RepetitionsUsed(26);
        public NM GetContractPeriod(int rep) => Field<NM>(27, rep);
        public NM[] GetContractPeriod() => All<NM>(27);
        public int ContractPeriodRepetitionsUsed => RepetitionsUsed(27);
        public IS InterestCode => Field<IS>(28);
        public IS TransferToBadDebtCode => Field<IS>(29);
        public DT TransferToBadDebtDate => Field<DT>(30);
        public IS BadDebtAgencyCode => Field<IS>(31);
        public NM BadDebtTransferAmount => Field<NM>(32);
        public NM BadDebtRecoveryAmount => Field<NM>(33);
        public IS DeleteAccountIndicator => Field<IS>(34);
        public DT DeleteAccountDate => Field<DT>(35);
        public IS DischargeDisposition => Field<IS>(36);
        public ST DischargedToLocation => Field<ST>(37);
        public CE DietType => Field<CE>(38);
        public IS ServicingFacility => Field<IS>(39);
        public IS BedStatus => Field<IS>(40);
        public IS AccountStatus => Field<IS>(41);
        public PL PendingLocation => Field<PL>(42);
        public PL PriorTemporaryLocation => Field<PL>(43);
        public TS AdmitDateTime => Field<TS>(44);
        public TS GetDischargeDateTime(int rep) => Field<TS>(45, rep);
        public TS[] GetDischargeDateTime() => All<TS>(45);
        public int DischargeDateTimeRepetitionsUsed => RepetitionsUsed(45);
        public NM CurrentPatientBalance => Field<NM>(46);
        public NM TotalCharges => Field<NM>(47);
        public NM TotalAdjustments => Field<NM>(48);
        public NM TotalPayments => Field<NM>(49);
        public CX AlternateVisitID => Field<CX>(50);
        public IS VisitIndicator => Field<IS>(51);
        public XCN GetOtherHealthcareProvider(int rep) => Field<XCN>(52, rep);
        public XCN[] GetOtherHealthcareProvider() => All<XCN>(52);
        public int OtherHealthcareProviderRepetitionsUsed => RepetitionsUsed(52);
    }

    public class PV2 : AbstractSegment
    {
        public PV2(IGroup parent, IMessage message) : base(parent, message)
        {
            // PV2 declares only PV2-1 to PV2-9 here, while HL7 v2.5 and nHapi's PV2 run to PV2-49,
            // so later PV2 fields have no accessor in this stub.
            Fields("PL CE CE CE ST ST IS TS TS");
        }

        public PL PriorPendingLocation => Field<PL>(1);
        public CE AccommodationCode => Field<CE>(2);
        public CE AdmitReason => Field<CE>(3);
        public CE TransferReason => Field<CE>(4);
        public ST GetPatientValuables(int rep) => Field<ST>(5, rep);
        public ST[] GetPatientValuables() => All<ST>(5);
        public int PatientValuablesRepetitionsUsed => RepetitionsUsed(5);
        public ST PatientValuablesLocation => Field<ST>(6);
        public IS GetVisitUserCode(int rep) => Field<IS>(7, rep);
        public IS[] GetVisitUserCode() => All<IS>(7);
        public int VisitUserCodeRepetitionsUsed => RepetitionsUsed(7);
        public TS ExpectedAdmitDateTime => Field<TS>(8);
        public TS ExpectedDischargeDateTime => Field<TS>(9);
    }

    public class MRG : AbstractSegment
    {
        public MRG(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("CX CX CX CX CX CX XPN");
        }

        public CX GetPriorPatientIdentifierList(int rep) => Field<CX>(1, rep);
        public CX[] GetPriorPatientIdentifierList() => All<CX>(1);
        public int PriorPatientIdentifierListRepetitionsUsed => RepetitionsUsed(1);
        public CX GetPriorAlternatePatientID(int rep) => Field<CX>(2, rep);
        public CX[] GetPriorAlternatePatientID() => All<CX>(2);
        public int PriorAlternatePatientIDRepetitionsUsed => RepetitionsUsed(2);
        public CX PriorPatientAccountNumber => Field<CX>(3);
        public CX PriorPatientID => Field<CX>(4);
        public CX PriorVisitNumber => Field<CX>(5);
        public CX PriorAlternateVisitID => Field<CX>(6);
        public XPN GetPriorPatientName(int rep) => Field<XPN>(7, rep);
        public XPN[] GetPriorPatientName() => All<XPN>(7);
        public int PriorPatientNameRepetitionsUsed => RepetitionsUsed(7);
    }

    public class NTE : AbstractSegment
    {
        public NTE(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI ID FT CE");
        }

        public SI SetIDNTE => Field<SI>(1);
        public ID SourceOfComment => Field<ID>(2);
        public FT GetComment(int rep) => Field<FT>(3, rep);
        public FT[] GetComment() => All<FT>(3);
        public int CommentRepetitionsUsed => RepetitionsUsed(3);
        public CE CommentType => Field<CE>(4);
    }

    public class OBX : AbstractSegment
    {
        public OBX(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI ID CE ST * CE ST IS NM ID ID TS ST TS CE XCN CE EI TS");
        }

        public SI SetIDOBX => Field<SI>(1);
        public ID ValueType => Field<ID>(2);
        public CE ObservationIdentifier => Field<CE>(3);
        public ST ObservationSubID => Field<ST>(4);
        public Varies GetObservationValue(int rep) => Field<Varies>(5, rep);
        public Varies[] GetObservationValue() => All<Varies>(5);
        public int ObservationValueRepetitionsUsed => RepetitionsUsed(5);
        public CE Units => Field<CE>(6);
        public ST ReferencesRange => Field<ST>(7);
        public IS GetAbnormalFlags(int rep) => Field<IS>(8, rep);
        public IS[] GetAbnormalFlags() => All<IS>(8);
        public int AbnormalFlagsRepetitionsUsed => RepetitionsUsed(8);
        public NM Probability => Field<NM>(9);
        public ID GetNatureOfAbnormalTest(int rep) => Field<ID>(10, rep);
        public ID[] GetNatureOfAbnormalTest() => All<ID>(10);
        public int NatureOfAbnormalTestRepetitionsUsed => RepetitionsUsed(10);
        public ID ObservationResultStatus => Field<ID>(11);
        public TS EffectiveDateOfReferenceRange => Field<TS>(12);
        public ST UserDefinedAccessChecks => Field<ST>(13);
        public TS DateTimeOfTheObservation => Field<TS>(14);
        public CE ProducerSID => Field<CE>(15);
        public XCN GetResponsibleObserver(int rep) => Field<XCN>(16, rep);
        public XCN[] GetResponsibleObserver() => All<XCN>(16);
        public int ResponsibleObserverRepetitionsUsed => RepetitionsUsed(16);
        public CE GetObservationMethod(int rep) => Field<CE>(17, rep);
        public CE[] GetObservationMethod() => All<CE>(17);
        public int ObservationMethodRepetitionsUsed => RepetitionsUsed(17);
        public EI GetEquipmentInstanceIdentifier(int rep) => Field<EI>(18, rep);
        public EI[] GetEquipmentInstanceIdentifier() => All<EI>(18);
        public int EquipmentInstanceIdentifierRepetitionsUsed => RepetitionsUsed(18);
        public TS DateTimeOfTheAnalysis => Field<TS>(19);

        /// <summary>OBX-5 takes the type that OBX-2 names.</summary>
        protected internal override void Parsed()
        {
            // In nHapi the segment has no such hook: the pipe parser itself gives OBX-5 the data
            // type that OBX-2 names once an OBX is read. In this stub the segment does that
            // itself, retyping each OBX-5 repetition with OBX-2's value as it stands.
            foreach (Varies value in GetObservationValue())
            {
                value.Retype(ValueType.Value);
            }
        }
    }

    public class OBR : AbstractSegment
    {
        public OBR(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI EI EI CE ID TS TS TS CQ XCN ID CE ST TS SPS XCN XTN ST ST ST ST TS ST ID ID ST TQ XCN ST ID CE NDL NDL NDL NDL TS NM CE CE CE ID ID CE CE CE CE CE CWE IS");
        }

        public SI SetIDOBR => Field<SI>(1);
        public EI PlacerOrderNumber => Field<EI>(2);
        public EI FillerOrderNumber => Field<EI>(3);
        public CE UniversalServiceIdentifier => Field<CE>(4);
        public ID Priority => Field<ID>(5);
        public TS RequestedDateTime => Field<TS>(6);
        public TS ObservationDateTime => Field<TS>(7);
        public TS ObservationEndDateTime => Field<TS>(8);
        public CQ CollectionVolume => Field<CQ>(9);
        public XCN GetCollectorIdentifier(int rep) => Field<XCN>(10, rep);
        public XCN[] GetCollectorIdentifier() => All<XCN>(10);
        public int CollectorIdentifierRepetitionsUsed => RepetitionsUsed(10);
        public ID SpecimenActionCode => Field<ID>(11);
        public CE GetDangerCode(int rep) => Field<CE>(12, rep);
        public CE[] GetDangerCode() => All<CE>(12);
        public int DangerCodeRepetitionsUsed => RepetitionsUsed(12);
        public ST RelevantClinicalInfo => Field<ST>(13);
        public TS SpecimenReceivedDateTime => Field<TS>(14);
        public SPS SpecimenSource => Field<SPS>(15);
        public XCN GetOrderingProvider(int rep) => Field<XCN>(16, rep);
        public XCN[] GetOrderingProvider() => All<XCN>(16);
        public int OrderingProviderRepetitionsUsed => RepetitionsUsed(16);
        public XTN GetOrderCallbackPhoneNumber(int rep) => Field<XTN>(17, rep);
        public XTN[] GetOrderCallbackPhoneNumber() => All<XTN>(17);
        public int OrderCallbackPhoneNumberRepetitionsUsed => RepetitionsUsed(17);
        public ST PlacerField1 => Field<ST>(18);
        public ST PlacerField2 => Field<ST>(19);
        public ST FillerField1 => Field<ST>(20);
        public ST FillerField2 => Field<ST>(21);
        public TS ResultsRptStatusChngDateTime => Field<TS>(22);
        public ST ChargeToPractice => Field<ST>(23);
        public ID DiagnosticServSectID => Field<ID>(24);
        public ID ResultStatus => Field<ID>(25);
        public ST ParentResult => Field<ST>(26);
        public TQ GetQuantityTiming(int rep) => Field<TQ>(27, rep);
        public TQ[] GetQuantityTiming() => All<TQ>(27);
        public int QuantityTimingRepetitionsUsed => RepetitionsUsed(27);
        public XCN GetResultCopiesTo(int rep) => Field<XCN>(28, rep);
        public XCN[] GetResultCopiesTo() => All<XCN>(28);
        public int ResultCopiesToRepetitionsUsed => RepetitionsUsed(28);
        public ST ParentNumber => Field<ST>(29);
        public ID TransportationMode => Field<ID>(30);
        public CE GetReasonForStudy(int rep) => Field<CE>(31, rep);
        public CE[] GetReasonForStudy() => All<CE>(31);
        public int ReasonForStudyRepetitionsUsed => RepetitionsUsed(31);
        public NDL PrincipalResultInterpreter => Field<NDL>(32);
        public NDL GetAssistantResultInterpreter(int rep) => Field<NDL>(33, rep);
        public NDL[] GetAssistantResultInterpreter() => All<NDL>(33);
        public int AssistantResultInterpreterRepetitionsUsed => RepetitionsUsed(33);
        public NDL GetTechnician(int rep) => Field<NDL>(34, rep);
        public NDL[] GetTechnician() => All<NDL>(34);
        public int TechnicianRepetitionsUsed => RepetitionsUsed(34);
        public NDL GetTranscriptionist(int rep) => Field<NDL>(35, rep);
        public NDL[] GetTranscriptionist() => All<NDL>(35);
        public int TranscriptionistRepetitionsUsed => RepetitionsUsed(35);
        public TS ScheduledDateTime => Field<TS>(36);
        public NM NumberOfSampleContainers => Field<NM>(37);
        public CE GetTransportLogisticsOfCollectedSample(int rep) => Field<CE>(38, rep);
        public CE[] GetTransportLogisticsOfCollectedSample() => All<CE>(38);
        public int TransportLogisticsOfCollectedSampleRepetitionsUsed => RepetitionsUsed(38);
        public CE GetCollectorSComment(int rep) => Field<CE>(39, rep);
        public CE[] GetCollectorSComment() => All<CE>(39);
        public int CollectorSCommentRepetitionsUsed => RepetitionsUsed(39);
        public CE TransportArrangementResponsibility => Field<CE>(40);
        public ID TransportArranged => Field<ID>(41);
        public ID EscortRequired => Field<ID>(42);
        public CE GetPlannedPatientTransportComment(int rep) => Field<CE>(43, rep);
        public CE[] GetPlannedPatientTransportComment() => All<CE>(43);
        public int PlannedPatientTransportCommentRepetitionsUsed => RepetitionsUsed(43);
        public CE ProcedureCode => Field<CE>(44);
        public CE GetProcedureCodeModifier(int rep) => Field<CE>(45, rep);
        public CE[] GetProcedureCodeModifier() => All<CE>(45);
        public int ProcedureCodeModifierRepetitionsUsed => RepetitionsUsed(45);
        public CE GetPlacerSupplementalServiceInformation(int rep) => Field<CE>(46, rep);
        public CE[] GetPlacerSupplementalServiceInformation() => All<CE>(46);
        public int PlacerSupplementalServiceInformationRepetitionsUsed => RepetitionsUsed(46);
        public CE GetFillerSupplementalServiceInformation(int rep) => Field<CE>(47, rep);
        public CE[] GetFillerSupplementalServiceInformation() => All<CE>(47);
        public int FillerSupplementalServiceInformationRepetitionsUsed => RepetitionsUsed(47);
        public CWE MedicallyNecessaryDuplicateProcedureReason => Field<CWE>(48);
        public IS ResultHandling => Field<IS>(49);
    }

    public class ORC : AbstractSegment
    {
        public ORC(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("ID EI EI EI ID ID TQ EIP TS XCN XCN XCN PL XTN TS CE CE CE XCN CE ST XAD XTN XAD CWE");
        }

        public ID OrderControl => Field<ID>(1);
        public EI PlacerOrderNumber => Field<EI>(2);
        public EI FillerOrderNumber => Field<EI>(3);
        public EI PlacerGroupNumber => Field<EI>(4);
        public ID OrderStatus => Field<ID>(5);
        public ID ResponseFlag => Field<ID>(6);
        public TQ GetQuantityTiming(int rep) => Field<TQ>(7, rep);
        public TQ[] GetQuantityTiming() => All<TQ>(7);
        public int QuantityTimingRepetitionsUsed => RepetitionsUsed(7);
        public EIP ParentOrder => Field<EIP>(8);
        public TS DateTimeOfTransaction => Field<TS>(9);
        public XCN GetEnteredBy(int rep) => Field<XCN>(10, rep);
        public XCN[] GetEnteredBy() => All<XCN>(10);
        public int EnteredByRepetitionsUsed => RepetitionsUsed(10);
        public XCN GetVerifiedBy(int rep) => Field<XCN>(11, rep);
        public XCN[] GetVerifiedBy() => All<XCN>(11);
        public int VerifiedByRepetitionsUsed => RepetitionsUsed(11);
        public XCN GetOrderingProvider(int rep) => Field<XCN>(12, rep);
        public XCN[] GetOrderingProvider() => All<XCN>(12);
        public int OrderingProviderRepetitionsUsed => RepetitionsUsed(12);
        public PL EnterersLocation => Field<PL>(13);
        public XTN GetCallBackPhoneNumber(int rep) => Field<XTN>(14, rep);
        public XTN[] GetCallBackPhoneNumber() => All<XTN>(14);
        public int CallBackPhoneNumberRepetitionsUsed => RepetitionsUsed(14);
        public TS OrderEffectiveDateTime => Field<TS>(15);
        public CE OrderControlCodeReason => Field<CE>(16);
        public CE EnteringOrganization => Field<CE>(17);
        public CE EnteringDevice => Field<CE>(18);
        public XCN GetActionBy(int rep) => Field<XCN>(19, rep);
        public XCN[] GetActionBy() => All<XCN>(19);
        public int ActionByRepetitionsUsed => RepetitionsUsed(19);
        public CE AdvancedBeneficiaryNoticeCode => Field<CE>(20);
        public ST GetOrderingFacilityName(int rep) => Field<ST>(21, rep);
        public ST[] GetOrderingFacilityName() => All<ST>(21);
        public int OrderingFacilityNameRepetitionsUsed => RepetitionsUsed(21);
        public XAD GetOrderingFacilityAddress(int rep) => Field<XAD>(22, rep);
        public XAD[] GetOrderingFacilityAddress() => All<XAD>(22);
        public int OrderingFacilityAddressRepetitionsUsed => RepetitionsUsed(22);
        public XTN GetOrderingFacilityPhoneNumber(int rep) => Field<XTN>(23, rep);
        public XTN[] GetOrderingFacilityPhoneNumber() => All<XTN>(23);
        public int OrderingFacilityPhoneNumberRepetitionsUsed => RepetitionsUsed(23);
        public XAD GetOrderingProviderAddress(int rep) => Field<XAD>(24, rep);
        public XAD[] GetOrderingProviderAddress() => All<XAD>(24);
        public int OrderingProviderAddressRepetitionsUsed => RepetitionsUsed(24);
        public CWE OrderStatusModifier => Field<CWE>(25);
    }

    public class SCH : AbstractSegment
    {
        public SCH(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("EI EI NM EI CE CE CE CE NM CE TQ XCN XTN XAD PL XCN XTN XAD PL XCN XTN PL EI EI CE EI EI");
        }

        public EI PlacerAppointmentID => Field<EI>(1);
        public EI FillerAppointmentID => Field<EI>(2);
        public NM OccurrenceNumber => Field<NM>(3);
        public EI PlacerGroupNumber => Field<EI>(4);
        public CE ScheduleID => Field<CE>(5);
        public CE EventReason => Field<CE>(6);
        public CE AppointmentReason => Field<CE>(7);
        public CE AppointmentType => Field<CE>(8);
        public NM AppointmentDuration => Field<NM>(9);
        public CE AppointmentDurationUnits => Field<CE>(10);
        public TQ GetAppointmentTimingQuantity(int rep) => Field<TQ>(11, rep);
        public TQ[] GetAppointmentTimingQuantity() => All<TQ>(11);
        public int AppointmentTimingQuantityRepetitionsUsed => RepetitionsUsed(11);
        public XCN GetPlacerContactPerson(int rep) => Field<XCN>(12, rep);
        public XCN[] GetPlacerContactPerson() => All<XCN>(12);
        public int PlacerContactPersonRepetitionsUsed => RepetitionsUsed(12);
        public XTN PlacerContactPhoneNumber => Field<XTN>(13);
        public XAD GetPlacerContactAddress(int rep) => Field<XAD>(14, rep);
        public XAD[] GetPlacerContactAddress() => All<XAD>(14);
        public int PlacerContactAddressRepetitionsUsed => RepetitionsUsed(14);
        public PL PlacerContactLocation => Field<PL>(15);
        public XCN GetFillerContactPerson(int rep) => Field<XCN>(16, rep);
        public XCN[] GetFillerContactPerson() => All<XCN>(16);
        public int FillerContactPersonRepetitionsUsed => RepetitionsUsed(16);
        public XTN FillerContactPhoneNumber => Field<XTN>(17);
        public XAD GetFillerContactAddress(int rep) => Field<XAD>(18, rep);
        public XAD[] GetFillerContactAddress() => All<XAD>(18);
        public int FillerContactAddressRepetitionsUsed => RepetitionsUsed(18);
        public PL FillerContactLocation => Field<PL>(19);
        public XCN GetEnteredByPerson(int rep) => Field<XCN>(20, rep);
        public XCN[] GetEnteredByPerson() => All<XCN>(20);
        public int EnteredByPersonRepetitionsUsed => RepetitionsUsed(20);
        public XTN GetEnteredByPhoneNumber(int rep) => Field<XTN>(21, rep);
        public XTN[] GetEnteredByPhoneNumber() => All<XTN>(21);
        public int EnteredByPhoneNumberRepetitionsUsed => RepetitionsUsed(21);
        public PL EnteredByLocation => Field<PL>(22);
        public EI ParentPlacerAppointmentID => Field<EI>(23);
        public EI ParentFillerAppointmentID => Field<EI>(24);
        public CE FillerStatusCode => Field<CE>(25);
        public EI GetPlacerOrderNumber(int rep) => Field<EI>(26, rep);
        public EI[] GetPlacerOrderNumber() => All<EI>(26);
        public int PlacerOrderNumberRepetitionsUsed => RepetitionsUsed(26);
        public EI GetFillerOrderNumber(int rep) => Field<EI>(27, rep);
        public EI[] GetFillerOrderNumber() => All<EI>(27);
        public int FillerOrderNumberRepetitionsUsed => RepetitionsUsed(27);
    }

    public class AIG : AbstractSegment
    {
        public AIG(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI ID CE CE CE NM CE TS CE CE NM CE IS CE");
        }

        public SI SetIDAIG => Field<SI>(1);
        public ID SegmentActionCode => Field<ID>(2);
        public CE ResourceID => Field<CE>(3);
        public CE ResourceType => Field<CE>(4);
        public CE GetResourceGroup(int rep) => Field<CE>(5, rep);
        public CE[] GetResourceGroup() => All<CE>(5);
        public int ResourceGroupRepetitionsUsed => RepetitionsUsed(5);
        public NM ResourceQuantity => Field<NM>(6);
        public CE ResourceQuantityUnits => Field<CE>(7);
        public TS StartDateTime => Field<TS>(8);
        public CE StartDateTimeOffset => Field<CE>(9);
        public CE StartDateTimeOffsetUnits => Field<CE>(10);
        public NM Duration => Field<NM>(11);
        public CE DurationUnits => Field<CE>(12);
        public IS AllowSubstitutionCode => Field<IS>(13);
        public CE FillerStatusCode => Field<CE>(14);
    }

    public class AIL : AbstractSegment
    {
        public AIL(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI ID PL CE CE TS CE CE NM CE IS CE");
        }

        public SI SetIDAIL => Field<SI>(1);
        public ID SegmentActionCode => Field<ID>(2);
        public PL GetLocationResourceID(int rep) => Field<PL>(3, rep);
        public PL[] GetLocationResourceID() => All<PL>(3);
        public int LocationResourceIDRepetitionsUsed => RepetitionsUsed(3);
        public CE LocationTypeAIL => Field<CE>(4);
        public CE LocationGroup => Field<CE>(5);
        public TS StartDateTime => Field<TS>(6);
        public CE StartDateTimeOffset => Field<CE>(7);
        public CE StartDateTimeOffsetUnits => Field<CE>(8);
        public NM Duration => Field<NM>(9);
        public CE DurationUnits => Field<CE>(10);
        public IS AllowSubstitutionCode => Field<IS>(11);
        public CE FillerStatusCode => Field<CE>(12);
    }

    public class AIS : AbstractSegment
    {
        public AIS(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI ID CE TS NM CE NM CE IS CE");
        }

        public SI SetIDAIS => Field<SI>(1);
        public ID SegmentActionCode => Field<ID>(2);
        public CE UniversalServiceIdentifier => Field<CE>(3);
        public TS StartDateTime => Field<TS>(4);
        public NM StartDateTimeOffset => Field<NM>(5);
        public CE StartDateTimeOffsetUnits => Field<CE>(6);
        public NM Duration => Field<NM>(7);
        public CE DurationUnits => Field<CE>(8);
        public IS AllowSubstitutionCode => Field<IS>(9);
        public CE FillerStatusCode => Field<CE>(10);
    }

    public class RGS : AbstractSegment
    {
        public RGS(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI ID CE");
        }

        public SI SetIDRGS => Field<SI>(1);
        public ID SegmentActionCode => Field<ID>(2);
        public CE ResourceGroupID => Field<CE>(3);
    }

    public class MSA : AbstractSegment
    {
        public MSA(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("ID ST ST NM ID CE");
        }

        public ID AcknowledgmentCode => Field<ID>(1);
        public ST MessageControlID => Field<ST>(2);
        public ST TextMessage => Field<ST>(3);
        public NM ExpectedSequenceNumber => Field<NM>(4);
        public ID DelayedAcknowledgmentType => Field<ID>(5);
        public CE ErrorCondition => Field<CE>(6);
    }

    public class ERR : AbstractSegment
    {
        public ERR(IGroup parent, IMessage message) : base(parent, message)
        {
            // ERR-1 and ERR-2 are typed ST in this stub, whereas HL7 v2.5 and nHapi type them ELD
            // and ERL, so their components cannot be read one by one. Only four of the twelve ERR
            // fields that v2.5 defines are declared.
            Fields("ST ST CWE ID");
        }

        public ST GetErrorCodeAndLocation(int rep) => Field<ST>(1, rep);
        public ST[] GetErrorCodeAndLocation() => All<ST>(1);
        public int ErrorCodeAndLocationRepetitionsUsed => RepetitionsUsed(1);
        public ST GetErrorLocation(int rep) => Field<ST>(2, rep);
        public ST[] GetErrorLocation() => All<ST>(2);
        public int ErrorLocationRepetitionsUsed => RepetitionsUsed(2);
        public CWE HL7ErrorCode => Field<CWE>(3);
        public ID Severity => Field<ID>(4);
    }

    public class QRD : AbstractSegment
    {
        public QRD(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("TS ID ID ST ID TS CQ XCN CE CE VR ID");
        }

        public TS QueryDateTime => Field<TS>(1);
        public ID QueryFormatCode => Field<ID>(2);
        public ID QueryPriority => Field<ID>(3);
        public ST QueryID => Field<ST>(4);
        public ID DeferredResponseType => Field<ID>(5);
        public TS DeferredResponseDateTime => Field<TS>(6);
        public CQ QuantityLimitedRequest => Field<CQ>(7);
        public XCN GetWhoSubjectFilter(int rep) => Field<XCN>(8, rep);
        public XCN[] GetWhoSubjectFilter() => All<XCN>(8);
        public int WhoSubjectFilterRepetitionsUsed => RepetitionsUsed(8);
        public CE GetWhatSubjectFilter(int rep) => Field<CE>(9, rep);
        public CE[] GetWhatSubjectFilter() => All<CE>(9);
        public int WhatSubjectFilterRepetitionsUsed => RepetitionsUsed(9);
        public CE GetWhatDepartmentDataCode(int rep) => Field<CE>(10, rep);
        public CE[] GetWhatDepartmentDataCode() => All<CE>(10);
        public int WhatDepartmentDataCodeRepetitionsUsed => RepetitionsUsed(10);
        public VR GetWhatDataCodeValueQual(int rep) => Field<VR>(11, rep);
        public VR[] GetWhatDataCodeValueQual() => All<VR>(11);
        public int WhatDataCodeValueQualRepetitionsUsed => RepetitionsUsed(11);
        public ID QueryResultsLevel => Field<ID>(12);
    }

    public class QRF : AbstractSegment
    {
        public QRF(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("ST TS TS ST * ID ID ID TQ NM");
        }

        public ST GetWhereSubjectFilter(int rep) => Field<ST>(1, rep);
        public ST[] GetWhereSubjectFilter() => All<ST>(1);
        public int WhereSubjectFilterRepetitionsUsed => RepetitionsUsed(1);
        public TS WhenDataStartDateTime => Field<TS>(2);
        public TS WhenDataEndDateTime => Field<TS>(3);
        public ST GetWhatUserQualifier(int rep) => Field<ST>(4, rep);
        public ST[] GetWhatUserQualifier() => All<ST>(4);
        public int WhatUserQualifierRepetitionsUsed => RepetitionsUsed(4);
        public Varies GetOtherQRYSubjectFilter(int rep) => Field<Varies>(5, rep);
        public Varies[] GetOtherQRYSubjectFilter() => All<Varies>(5);
        public int OtherQRYSubjectFilterRepetitionsUsed => RepetitionsUsed(5);
        public ID GetWhichDateTimeQualifier(int rep) => Field<ID>(6, rep);
        public ID[] GetWhichDateTimeQualifier() => All<ID>(6);
        public int WhichDateTimeQualifierRepetitionsUsed => RepetitionsUsed(6);
        public ID GetWhichDateTimeStatusQualifier(int rep) => Field<ID>(7, rep);
        public ID[] GetWhichDateTimeStatusQualifier() => All<ID>(7);
        public int WhichDateTimeStatusQualifierRepetitionsUsed => RepetitionsUsed(7);
        public ID GetDateTimeSelectionQualifier(int rep) => Field<ID>(8, rep);
        public ID[] GetDateTimeSelectionQualifier() => All<ID>(8);
        public int DateTimeSelectionQualifierRepetitionsUsed => RepetitionsUsed(8);
        public TQ WhenQuantityTimingQualifier => Field<TQ>(9);
        public NM SearchConfidenceThreshold => Field<NM>(10);
    }

    public class QPD : AbstractSegment
    {
        public QPD(IGroup parent, IMessage message) : base(parent, message)
        {
            // nHapi's v2.5 QPD defines only QPD-1 to QPD-3, since HL7 leaves the fields after
            // QPD-3 to each query's profile. This stub adds five more typed fields, from
            // PatientLocation to WhatDomainsReturned, which the real class does not have.
            Fields("CE ST * PL ST CE CE CX");
        }

        public CE MessageQueryName => Field<CE>(1);
        public ST QueryTag => Field<ST>(2);
        public Varies UserParametersInsuccessivefields(int rep) => Field<Varies>(3, rep);
        public int UserParametersInsuccessivefieldsRepetitionsUsed => RepetitionsUsed(3);
        public PL PatientLocation => Field<PL>(4);
        public ST ActionCode => Field<ST>(5);
        public CE GetDeviceClass(int rep) => Field<CE>(6, rep);
        public CE[] GetDeviceClass() => All<CE>(6);
        public int DeviceClassRepetitionsUsed => RepetitionsUsed(6);
        public CE ParameterClass(int rep) => Field<CE>(7, rep);
        public int ParameterClassRepetitionsUsed => RepetitionsUsed(7);
        public CX WhatDomainsReturned => Field<CX>(8);
    }

    public class RCP : AbstractSegment
    {
        public RCP(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("ID CQ CE TS ID ST ID");
        }

        public ID QueryPriority => Field<ID>(1);
        public CQ QuantityLimitedRequest => Field<CQ>(2);
        public CE ResponseModality => Field<CE>(3);
        public TS ExecutionAndDeliveryTime => Field<TS>(4);
        public ID ModifyIndicator => Field<ID>(5);
        public ST GetSortByField(int rep) => Field<ST>(6, rep);
        public ST[] GetSortByField() => All<ST>(6);
        public int SortByFieldRepetitionsUsed => RepetitionsUsed(6);
        public ID GetSegmentGroupInclusion(int rep) => Field<ID>(7, rep);
        public ID[] GetSegmentGroupInclusion() => All<ID>(7);
        public int SegmentGroupInclusionRepetitionsUsed => RepetitionsUsed(7);
    }

    public class QAK : AbstractSegment
    {
        public QAK(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("ST ID CE NM NM NM");
        }

        public ST QueryTag => Field<ST>(1);
        public ID QueryResponseStatus => Field<ID>(2);
        public CE MessageQueryName => Field<CE>(3);
        public NM HitCount => Field<NM>(4);
        public NM ThisPayload => Field<NM>(5);
        public NM HitsRemaining => Field<NM>(6);
    }

    public class DSP : AbstractSegment
    {
        public DSP(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("SI SI TX ST TX");
        }

        public SI SetIDDSP => Field<SI>(1);
        public SI DisplayLevel => Field<SI>(2);
        public TX DataLine => Field<TX>(3);
        public ST LogicalBreakPoint => Field<ST>(4);
        public TX ResultID => Field<TX>(5);
    }

    public class DSC : AbstractSegment
    {
        public DSC(IGroup parent, IMessage message) : base(parent, message)
        {
            Fields("ST ID");
        }

        public ST ContinuationPointer => Field<ST>(1);
        public ID ContinuationStyle => Field<ID>(2);
    }
}
