// Stand-in for the nHapi library's HL7 v2.5 model (NHapi.Model.V25.Group): only the types, fields and
// members that the SolroRio gateway uses, laid out as HL7 v2.5 defines them. Written from the gateway's calls.
using NHapi.Base.Model;
using NHapi.Model.V25.Segment;

namespace NHapi.Model.V25.Group
{
    /// <summary>
    /// This group names no PD1, so GetStructure("PD1") throws HL7Exception here, unlike nHapi's
    /// v2.5 ADT_A39_PATIENT, which holds an optional PD1 between PID and MRG and gives it through a
    /// PD1 property.
    /// </summary>
    public class ADT_A39_PATIENT : AbstractGroup
    {
        public ADT_A39_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("MRG", typeof(MRG), true, false);
            Add("PV1", typeof(PV1), false, false);
        }

        public PID PID => Get<PID>("PID");
        public MRG MRG => Get<MRG>("MRG");
        public PV1 PV1 => Get<PV1>("PV1");
    }

    public class ADT_A19_QUERY_RESPONSE : AbstractGroup
    {
        public ADT_A19_QUERY_RESPONSE(IGroup parent) : base(parent)
        {
            Add("EVN", typeof(EVN), false, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    /// <summary>
    /// Only EVN, PID, PV1, PV2 and OBX are named here, unlike nHapi's v2.5 group, which also holds
    /// PD1, NK1, AL1, DG1, GT1, INSURANCE and other children. Asking for one of those by name
    /// throws HL7Exception in this stub.
    /// </summary>
    public class ADR_A19_QUERY_RESPONSE : AbstractGroup
    {
        public ADR_A19_QUERY_RESPONSE(IGroup parent) : base(parent)
        {
            Add("EVN", typeof(EVN), false, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class QSB_Q12_QUERY_RESPONSE : AbstractGroup
    {
        public QSB_Q12_QUERY_RESPONSE(IGroup parent) : base(parent)
        {
            Add("PATIENT", typeof(QSB_Q12_PATIENT), false, false);
            Add("ORDER_OBSERVATION", typeof(QSB_Q12_ORDER_OBSERVATION), true, true);
        }

        public QSB_Q12_PATIENT PATIENT => Get<QSB_Q12_PATIENT>("PATIENT");
        public QSB_Q12_ORDER_OBSERVATION ORDER_OBSERVATION => Get<QSB_Q12_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public QSB_Q12_ORDER_OBSERVATION GetORDER_OBSERVATION() => Get<QSB_Q12_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public QSB_Q12_ORDER_OBSERVATION GetORDER_OBSERVATION(int rep) => Get<QSB_Q12_ORDER_OBSERVATION>("ORDER_OBSERVATION", rep);
        public int ORDER_OBSERVATIONRepetitionsUsed => CurrentReps("ORDER_OBSERVATION");
    }

    public class QSB_Q12_PATIENT : AbstractGroup
    {
        public QSB_Q12_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("VISIT", typeof(QSB_Q12_VISIT), false, false);
        }

        public PID PID => Get<PID>("PID");
        public QSB_Q12_VISIT VISIT => Get<QSB_Q12_VISIT>("VISIT");
    }

    public class QSB_Q12_VISIT : AbstractGroup
    {
        public QSB_Q12_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    public class QSB_Q12_ORDER_OBSERVATION : AbstractGroup
    {
        public QSB_Q12_ORDER_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), false, false);
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(QSB_Q12_OBSERVATION), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public QSB_Q12_OBSERVATION OBSERVATION => Get<QSB_Q12_OBSERVATION>("OBSERVATION");
        public QSB_Q12_OBSERVATION GetOBSERVATION() => Get<QSB_Q12_OBSERVATION>("OBSERVATION");
        public QSB_Q12_OBSERVATION GetOBSERVATION(int rep) => Get<QSB_Q12_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class QSB_Q12_OBSERVATION : AbstractGroup
    {
        public QSB_Q12_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class RSP_K21_QUERY_RESPONSE : AbstractGroup
    {
        public RSP_K21_QUERY_RESPONSE(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), false, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class RSP_K22_QUERY_RESPONSE : AbstractGroup
    {
        public RSP_K22_QUERY_RESPONSE(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), false, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class RSP_K23_QUERY_RESPONSE : AbstractGroup
    {
        public RSP_K23_QUERY_RESPONSE(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), false, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class RSP_ZV2_QUERY_RESPONSE : AbstractGroup
    {
        public RSP_ZV2_QUERY_RESPONSE(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), false, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORF_R04_QUERY_RESPONSE : AbstractGroup
    {
        public ORF_R04_QUERY_RESPONSE(IGroup parent) : base(parent)
        {
            Add("PATIENT", typeof(ORF_R04_PATIENT), false, false);
            Add("ORDER", typeof(ORF_R04_ORDER), true, true);
        }

        public ORF_R04_PATIENT PATIENT => Get<ORF_R04_PATIENT>("PATIENT");
        public ORF_R04_ORDER ORDER => Get<ORF_R04_ORDER>("ORDER");
        public ORF_R04_ORDER GetORDER() => Get<ORF_R04_ORDER>("ORDER");
        public ORF_R04_ORDER GetORDER(int rep) => Get<ORF_R04_ORDER>("ORDER", rep);
        public int ORDERRepetitionsUsed => CurrentReps("ORDER");
    }

    public class ORF_R04_PATIENT : AbstractGroup
    {
        public ORF_R04_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), false, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORF_R04_ORDER : AbstractGroup
    {
        public ORF_R04_ORDER(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), false, false);
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(ORF_R04_OBSERVATION), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORF_R04_OBSERVATION OBSERVATION => Get<ORF_R04_OBSERVATION>("OBSERVATION");
        public ORF_R04_OBSERVATION GetOBSERVATION() => Get<ORF_R04_OBSERVATION>("OBSERVATION");
        public ORF_R04_OBSERVATION GetOBSERVATION(int rep) => Get<ORF_R04_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class ORF_R04_OBSERVATION : AbstractGroup
    {
        public ORF_R04_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    /// <summary>
    /// nHapi's v2.5 ORM_O01_PATIENT also holds PD1, INSURANCE, GT1 and AL1. This stub names only
    /// PID, NTE and PATIENT_VISIT, so GetStructure on any of the others throws HL7Exception here.
    /// </summary>
    public class ORM_O01_PATIENT : AbstractGroup
    {
        public ORM_O01_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT_VISIT", typeof(ORM_O01_PATIENT_VISIT), false, false);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORM_O01_PATIENT_VISIT PATIENT_VISIT => Get<ORM_O01_PATIENT_VISIT>("PATIENT_VISIT");
    }

    public class ORM_O01_PATIENT_VISIT : AbstractGroup
    {
        public ORM_O01_PATIENT_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    public class ORM_O01_ORDER : AbstractGroup
    {
        public ORM_O01_ORDER(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), true, false);
            Add("ORDER_DETAIL", typeof(ORM_O01_ORDER_DETAIL), false, false);
        }

        public ORC ORC => Get<ORC>("ORC");
        public ORM_O01_ORDER_DETAIL ORDER_DETAIL => Get<ORM_O01_ORDER_DETAIL>("ORDER_DETAIL");
    }

    /// <summary>
    /// The v2.5 order detail also holds CTD and repeating DG1, and nHapi lets RQD, RQ1, RXO, ODS or
    /// ODT stand where OBR stands. This stub names only OBR, NTE and OBSERVATION, and offers no
    /// accessors for the rest.
    /// </summary>
    public class ORM_O01_ORDER_DETAIL : AbstractGroup
    {
        public ORM_O01_ORDER_DETAIL(IGroup parent) : base(parent)
        {
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(ORM_O01_OBSERVATION), false, true);
        }

        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORM_O01_OBSERVATION OBSERVATION => Get<ORM_O01_OBSERVATION>("OBSERVATION");
        public ORM_O01_OBSERVATION GetOBSERVATION() => Get<ORM_O01_OBSERVATION>("OBSERVATION");
        public ORM_O01_OBSERVATION GetOBSERVATION(int rep) => Get<ORM_O01_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class ORM_O01_OBSERVATION : AbstractGroup
    {
        public ORM_O01_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORR_O02_RESPONSE : AbstractGroup
    {
        public ORR_O02_RESPONSE(IGroup parent) : base(parent)
        {
            Add("PATIENT", typeof(ORR_O02_PATIENT), false, false);
            Add("ORDER", typeof(ORR_O02_ORDER), true, true);
        }

        public ORR_O02_PATIENT PATIENT => Get<ORR_O02_PATIENT>("PATIENT");
        public ORR_O02_ORDER ORDER => Get<ORR_O02_ORDER>("ORDER");
        public ORR_O02_ORDER GetORDER() => Get<ORR_O02_ORDER>("ORDER");
        public ORR_O02_ORDER GetORDER(int rep) => Get<ORR_O02_ORDER>("ORDER", rep);
        public int ORDERRepetitionsUsed => CurrentReps("ORDER");
    }

    public class ORR_O02_PATIENT : AbstractGroup
    {
        public ORR_O02_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORR_O02_ORDER : AbstractGroup
    {
        public ORR_O02_ORDER(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), true, false);
            Add("OBR", typeof(OBR), false, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class OMG_O19_PATIENT : AbstractGroup
    {
        public OMG_O19_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT_VISIT", typeof(OMG_O19_PATIENT_VISIT), false, false);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OMG_O19_PATIENT_VISIT PATIENT_VISIT => Get<OMG_O19_PATIENT_VISIT>("PATIENT_VISIT");
    }

    public class OMG_O19_PATIENT_VISIT : AbstractGroup
    {
        public OMG_O19_PATIENT_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    public class OMG_O19_ORDER : AbstractGroup
    {
        public OMG_O19_ORDER(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), true, false);
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(OMG_O19_OBSERVATION), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OMG_O19_OBSERVATION OBSERVATION => Get<OMG_O19_OBSERVATION>("OBSERVATION");
        public OMG_O19_OBSERVATION GetOBSERVATION() => Get<OMG_O19_OBSERVATION>("OBSERVATION");
        public OMG_O19_OBSERVATION GetOBSERVATION(int rep) => Get<OMG_O19_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class OMG_O19_OBSERVATION : AbstractGroup
    {
        public OMG_O19_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class OML_O21_PATIENT : AbstractGroup
    {
        public OML_O21_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT_VISIT", typeof(OML_O21_PATIENT_VISIT), false, false);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OML_O21_PATIENT_VISIT PATIENT_VISIT => Get<OML_O21_PATIENT_VISIT>("PATIENT_VISIT");
    }

    public class OML_O21_PATIENT_VISIT : AbstractGroup
    {
        public OML_O21_PATIENT_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    public class OML_O21_ORDER : AbstractGroup
    {
        public OML_O21_ORDER(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), true, false);
            Add("OBSERVATION_REQUEST", typeof(OML_O21_OBSERVATION_REQUEST), false, false);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OML_O21_OBSERVATION_REQUEST OBSERVATION_REQUEST => Get<OML_O21_OBSERVATION_REQUEST>("OBSERVATION_REQUEST");
    }

    public class OML_O21_OBSERVATION_REQUEST : AbstractGroup
    {
        public OML_O21_OBSERVATION_REQUEST(IGroup parent) : base(parent)
        {
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(OML_O21_OBSERVATION), false, true);
        }

        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OML_O21_OBSERVATION OBSERVATION => Get<OML_O21_OBSERVATION>("OBSERVATION");
        public OML_O21_OBSERVATION GetOBSERVATION() => Get<OML_O21_OBSERVATION>("OBSERVATION");
        public OML_O21_OBSERVATION GetOBSERVATION(int rep) => Get<OML_O21_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class OML_O21_OBSERVATION : AbstractGroup
    {
        public OML_O21_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class OMI_O23_PATIENT : AbstractGroup
    {
        public OMI_O23_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT_VISIT", typeof(OMI_O23_PATIENT_VISIT), false, false);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OMI_O23_PATIENT_VISIT PATIENT_VISIT => Get<OMI_O23_PATIENT_VISIT>("PATIENT_VISIT");
    }

    public class OMI_O23_PATIENT_VISIT : AbstractGroup
    {
        public OMI_O23_PATIENT_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    public class OMI_O23_ORDER : AbstractGroup
    {
        public OMI_O23_ORDER(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), true, false);
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(OMI_O23_OBSERVATION), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OMI_O23_OBSERVATION OBSERVATION => Get<OMI_O23_OBSERVATION>("OBSERVATION");
        public OMI_O23_OBSERVATION GetOBSERVATION() => Get<OMI_O23_OBSERVATION>("OBSERVATION");
        public OMI_O23_OBSERVATION GetOBSERVATION(int rep) => Get<OMI_O23_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class OMI_O23_OBSERVATION : AbstractGroup
    {
        public OMI_O23_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORG_O20_RESPONSE : AbstractGroup
    {
        public ORG_O20_RESPONSE(IGroup parent) : base(parent)
        {
            Add("PATIENT", typeof(ORG_O20_PATIENT), false, false);
            Add("ORDER", typeof(ORG_O20_ORDER), true, true);
        }

        public ORG_O20_PATIENT PATIENT => Get<ORG_O20_PATIENT>("PATIENT");
        public ORG_O20_ORDER ORDER => Get<ORG_O20_ORDER>("ORDER");
        public ORG_O20_ORDER GetORDER() => Get<ORG_O20_ORDER>("ORDER");
        public ORG_O20_ORDER GetORDER(int rep) => Get<ORG_O20_ORDER>("ORDER", rep);
        public int ORDERRepetitionsUsed => CurrentReps("ORDER");
    }

    public class ORG_O20_PATIENT : AbstractGroup
    {
        public ORG_O20_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORG_O20_ORDER : AbstractGroup
    {
        public ORG_O20_ORDER(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), true, false);
            Add("OBR", typeof(OBR), false, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORU_R01_PATIENT_RESULT : AbstractGroup
    {
        public ORU_R01_PATIENT_RESULT(IGroup parent) : base(parent)
        {
            Add("PATIENT", typeof(ORU_R01_PATIENT), false, false);
            Add("ORDER_OBSERVATION", typeof(ORU_R01_ORDER_OBSERVATION), true, true);
        }

        public ORU_R01_PATIENT PATIENT => Get<ORU_R01_PATIENT>("PATIENT");
        public ORU_R01_ORDER_OBSERVATION ORDER_OBSERVATION => Get<ORU_R01_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public ORU_R01_ORDER_OBSERVATION GetORDER_OBSERVATION() => Get<ORU_R01_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public ORU_R01_ORDER_OBSERVATION GetORDER_OBSERVATION(int rep) => Get<ORU_R01_ORDER_OBSERVATION>("ORDER_OBSERVATION", rep);
        public int ORDER_OBSERVATIONRepetitionsUsed => CurrentReps("ORDER_OBSERVATION");
    }

    /// <summary>
    /// nHapi's v2.5 ORU_R01_PATIENT also holds PD1 and repeating NK1 between PID and VISIT. Neither
    /// is named in this stub, so asking for them by name throws HL7Exception instead of giving an
    /// empty segment.
    /// </summary>
    public class ORU_R01_PATIENT : AbstractGroup
    {
        public ORU_R01_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("VISIT", typeof(ORU_R01_VISIT), false, false);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORU_R01_VISIT VISIT => Get<ORU_R01_VISIT>("VISIT");
    }

    public class ORU_R01_VISIT : AbstractGroup
    {
        public ORU_R01_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    /// <summary>
    /// nHapi's v2.5 group also holds TIMING_QTY, CTD, FT1, CTI and SPECIMEN after OBR. This stub
    /// names none of them, so a result's specimen or timing groups cannot be reached through it.
    /// </summary>
    public class ORU_R01_ORDER_OBSERVATION : AbstractGroup
    {
        public ORU_R01_ORDER_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), false, false);
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(ORU_R01_OBSERVATION), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORU_R01_OBSERVATION OBSERVATION => Get<ORU_R01_OBSERVATION>("OBSERVATION");
        public ORU_R01_OBSERVATION GetOBSERVATION() => Get<ORU_R01_OBSERVATION>("OBSERVATION");
        public ORU_R01_OBSERVATION GetOBSERVATION(int rep) => Get<ORU_R01_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class ORU_R01_OBSERVATION : AbstractGroup
    {
        public ORU_R01_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORU_R40_PATIENT_RESULT : AbstractGroup
    {
        public ORU_R40_PATIENT_RESULT(IGroup parent) : base(parent)
        {
            Add("PATIENT", typeof(ORU_R40_PATIENT), false, false);
            Add("ORDER_OBSERVATION", typeof(ORU_R40_ORDER_OBSERVATION), true, true);
        }

        public ORU_R40_PATIENT PATIENT => Get<ORU_R40_PATIENT>("PATIENT");
        public ORU_R40_ORDER_OBSERVATION ORDER_OBSERVATION => Get<ORU_R40_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public ORU_R40_ORDER_OBSERVATION GetORDER_OBSERVATION() => Get<ORU_R40_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public ORU_R40_ORDER_OBSERVATION GetORDER_OBSERVATION(int rep) => Get<ORU_R40_ORDER_OBSERVATION>("ORDER_OBSERVATION", rep);
        public int ORDER_OBSERVATIONRepetitionsUsed => CurrentReps("ORDER_OBSERVATION");
    }

    public class ORU_R40_PATIENT : AbstractGroup
    {
        public ORU_R40_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("VISIT", typeof(ORU_R40_VISIT), false, false);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORU_R40_VISIT VISIT => Get<ORU_R40_VISIT>("VISIT");
    }

    public class ORU_R40_VISIT : AbstractGroup
    {
        public ORU_R40_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    public class ORU_R40_ORDER_OBSERVATION : AbstractGroup
    {
        public ORU_R40_ORDER_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), false, false);
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(ORU_R40_OBSERVATION), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORU_R40_OBSERVATION OBSERVATION => Get<ORU_R40_OBSERVATION>("OBSERVATION");
        public ORU_R40_OBSERVATION GetOBSERVATION() => Get<ORU_R40_OBSERVATION>("OBSERVATION");
        public ORU_R40_OBSERVATION GetOBSERVATION(int rep) => Get<ORU_R40_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class ORU_R40_OBSERVATION : AbstractGroup
    {
        public ORU_R40_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class ORU_W01_PATIENT_RESULT : AbstractGroup
    {
        public ORU_W01_PATIENT_RESULT(IGroup parent) : base(parent)
        {
            Add("PATIENT", typeof(ORU_W01_PATIENT), false, false);
            Add("ORDER_OBSERVATION", typeof(ORU_W01_ORDER_OBSERVATION), true, true);
        }

        public ORU_W01_PATIENT PATIENT => Get<ORU_W01_PATIENT>("PATIENT");
        public ORU_W01_ORDER_OBSERVATION ORDER_OBSERVATION => Get<ORU_W01_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public ORU_W01_ORDER_OBSERVATION GetORDER_OBSERVATION() => Get<ORU_W01_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public ORU_W01_ORDER_OBSERVATION GetORDER_OBSERVATION(int rep) => Get<ORU_W01_ORDER_OBSERVATION>("ORDER_OBSERVATION", rep);
        public int ORDER_OBSERVATIONRepetitionsUsed => CurrentReps("ORDER_OBSERVATION");
    }

    public class ORU_W01_PATIENT : AbstractGroup
    {
        public ORU_W01_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("VISIT", typeof(ORU_W01_VISIT), false, false);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORU_W01_VISIT VISIT => Get<ORU_W01_VISIT>("VISIT");
    }

    public class ORU_W01_VISIT : AbstractGroup
    {
        public ORU_W01_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    public class ORU_W01_ORDER_OBSERVATION : AbstractGroup
    {
        public ORU_W01_ORDER_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), false, false);
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(ORU_W01_OBSERVATION), false, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORU_W01_OBSERVATION OBSERVATION => Get<ORU_W01_OBSERVATION>("OBSERVATION");
        public ORU_W01_OBSERVATION GetOBSERVATION() => Get<ORU_W01_OBSERVATION>("OBSERVATION");
        public ORU_W01_OBSERVATION GetOBSERVATION(int rep) => Get<ORU_W01_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class ORU_W01_OBSERVATION : AbstractGroup
    {
        public ORU_W01_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class OUL_R21_PATIENT : AbstractGroup
    {
        public OUL_R21_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public PID PID => Get<PID>("PID");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class OUL_R21_VISIT : AbstractGroup
    {
        public OUL_R21_VISIT(IGroup parent) : base(parent)
        {
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
        }

        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
    }

    /// <summary>
    /// The v2.5 group in nHapi also has an optional CONTAINER group before ORC, and TIMING_QTY and
    /// CTI groups. This stub names none of them. Its OBSERVATION group names no TCD or SID,
    /// although the v2.5 group holds them.
    /// </summary>
    public class OUL_R21_ORDER_OBSERVATION : AbstractGroup
    {
        public OUL_R21_ORDER_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("ORC", typeof(ORC), false, false);
            Add("OBR", typeof(OBR), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("OBSERVATION", typeof(OUL_R21_OBSERVATION), true, true);
        }

        public ORC ORC => Get<ORC>("ORC");
        public OBR OBR => Get<OBR>("OBR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OUL_R21_OBSERVATION OBSERVATION => Get<OUL_R21_OBSERVATION>("OBSERVATION");
        public OUL_R21_OBSERVATION GetOBSERVATION() => Get<OUL_R21_OBSERVATION>("OBSERVATION");
        public OUL_R21_OBSERVATION GetOBSERVATION(int rep) => Get<OUL_R21_OBSERVATION>("OBSERVATION", rep);
        public int OBSERVATIONRepetitionsUsed => CurrentReps("OBSERVATION");
    }

    public class OUL_R21_OBSERVATION : AbstractGroup
    {
        public OUL_R21_OBSERVATION(IGroup parent) : base(parent)
        {
            Add("OBX", typeof(OBX), false, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public OBX OBX => Get<OBX>("OBX");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    /// <summary>
    /// nHapi's v2.5 SIU_S12_PATIENT also holds PD1 and repeating DG1. This stub names neither, so
    /// GetStructure for them throws HL7Exception here.
    /// </summary>
    public class SIU_S12_PATIENT : AbstractGroup
    {
        public SIU_S12_PATIENT(IGroup parent) : base(parent)
        {
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), false, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    /// <summary>
    /// nHapi's v2.5 resources group also holds a repeating PERSONNEL_RESOURCE group after
    /// LOCATION_RESOURCE. This stub has no such child and no accessor for it.
    /// </summary>
    public class SIU_S12_RESOURCES : AbstractGroup
    {
        public SIU_S12_RESOURCES(IGroup parent) : base(parent)
        {
            Add("RGS", typeof(RGS), true, false);
            Add("SERVICE", typeof(SIU_S12_SERVICE), false, true);
            Add("GENERAL_RESOURCE", typeof(SIU_S12_GENERAL_RESOURCE), false, true);
            Add("LOCATION_RESOURCE", typeof(SIU_S12_LOCATION_RESOURCE), false, true);
        }

        public RGS RGS => Get<RGS>("RGS");
        public SIU_S12_SERVICE SERVICE => Get<SIU_S12_SERVICE>("SERVICE");
        public SIU_S12_SERVICE GetSERVICE() => Get<SIU_S12_SERVICE>("SERVICE");
        public SIU_S12_SERVICE GetSERVICE(int rep) => Get<SIU_S12_SERVICE>("SERVICE", rep);
        public int SERVICERepetitionsUsed => CurrentReps("SERVICE");
        public SIU_S12_GENERAL_RESOURCE GENERAL_RESOURCE => Get<SIU_S12_GENERAL_RESOURCE>("GENERAL_RESOURCE");
        public SIU_S12_GENERAL_RESOURCE GetGENERAL_RESOURCE() => Get<SIU_S12_GENERAL_RESOURCE>("GENERAL_RESOURCE");
        public SIU_S12_GENERAL_RESOURCE GetGENERAL_RESOURCE(int rep) => Get<SIU_S12_GENERAL_RESOURCE>("GENERAL_RESOURCE", rep);
        public int GENERAL_RESOURCERepetitionsUsed => CurrentReps("GENERAL_RESOURCE");
        public SIU_S12_LOCATION_RESOURCE LOCATION_RESOURCE => Get<SIU_S12_LOCATION_RESOURCE>("LOCATION_RESOURCE");
        public SIU_S12_LOCATION_RESOURCE GetLOCATION_RESOURCE() => Get<SIU_S12_LOCATION_RESOURCE>("LOCATION_RESOURCE");
        public SIU_S12_LOCATION_RESOURCE GetLOCATION_RESOURCE(int rep) => Get<SIU_S12_LOCATION_RESOURCE>("LOCATION_RESOURCE", rep);
        public int LOCATION_RESOURCERepetitionsUsed => CurrentReps("LOCATION_RESOURCE");
    }

    public class SIU_S12_SERVICE : AbstractGroup
    {
        public SIU_S12_SERVICE(IGroup parent) : base(parent)
        {
            Add("AIS", typeof(AIS), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public AIS AIS => Get<AIS>("AIS");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class SIU_S12_GENERAL_RESOURCE : AbstractGroup
    {
        public SIU_S12_GENERAL_RESOURCE(IGroup parent) : base(parent)
        {
            Add("AIG", typeof(AIG), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public AIG AIG => Get<AIG>("AIG");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }

    public class SIU_S12_LOCATION_RESOURCE : AbstractGroup
    {
        public SIU_S12_LOCATION_RESOURCE(IGroup parent) : base(parent)
        {
            Add("AIL", typeof(AIL), true, false);
            Add("NTE", typeof(NTE), false, true);
        }

        public AIL AIL => Get<AIL>("AIL");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
    }
}
