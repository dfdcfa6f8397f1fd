// Stand-in for the nHapi library's HL7 v2.5 model (NHapi.Model.V25.Message): only the types, fields and
// members that the SolroRio gateway uses, laid out as HL7 v2.5 defines them. Written from the gateway's calls.
using NHapi.Base.Model;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Group;

namespace NHapi.Model.V25.Message
{
    public class ACK : AbstractMessage
    {
        /// <summary>
        /// This stub's ACK lists only MSH, MSA and ERR. The nHapi v2.5 ACK also declares an
        /// optional, repeating SFT segment right after MSH, so SFT is absent from this stub's
        /// structure list.
        /// </summary>
        public ACK()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), true, false);
            Add("ERR", typeof(ERR), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public ERR ERR => Get<ERR>("ERR");
        public ERR GetERR() => Get<ERR>("ERR");
        public ERR GetERR(int rep) => Get<ERR>("ERR", rep);
        public int ERRRepetitionsUsed => CurrentReps("ERR");
    }

    public class ADT_A01 : AbstractMessage
    {
        /// <summary>
        /// This stub keeps only these six entries. nHapi's v2.5 ADT_A01 also declares an optional,
        /// repeating SFT segment after MSH, plus further optional segments and groups such as PD1,
        /// NK1, AL1, DG1 and the insurance group, all absent here. The other ADT stubs below
        /// likewise leave out SFT.
        /// </summary>
        public ADT_A01()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A02 : AbstractMessage
    {
        public ADT_A02()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A03 : AbstractMessage
    {
        public ADT_A03()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A05 : AbstractMessage
    {
        public ADT_A05()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A06 : AbstractMessage
    {
        public ADT_A06()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("MRG", typeof(MRG), false, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public MRG MRG => Get<MRG>("MRG");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A09 : AbstractMessage
    {
        public ADT_A09()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A12 : AbstractMessage
    {
        public ADT_A12()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A21 : AbstractMessage
    {
        public ADT_A21()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A30 : AbstractMessage
    {
        public ADT_A30()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("MRG", typeof(MRG), true, false);
            Add("PV1", typeof(PV1), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public MRG MRG => Get<MRG>("MRG");
        public PV1 PV1 => Get<PV1>("PV1");
    }

    public class ADT_A38 : AbstractMessage
    {
        public ADT_A38()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PID", typeof(PID), true, false);
            Add("PV1", typeof(PV1), true, false);
            Add("PV2", typeof(PV2), false, false);
            Add("OBX", typeof(OBX), false, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public PID PID => Get<PID>("PID");
        public PV1 PV1 => Get<PV1>("PV1");
        public PV2 PV2 => Get<PV2>("PV2");
        public OBX OBX => Get<OBX>("OBX");
        public OBX GetOBX() => Get<OBX>("OBX");
        public OBX GetOBX(int rep) => Get<OBX>("OBX", rep);
        public int OBXRepetitionsUsed => CurrentReps("OBX");
    }

    public class ADT_A39 : AbstractMessage
    {
        public ADT_A39()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("EVN", typeof(EVN), true, false);
            Add("PATIENT", typeof(ADT_A39_PATIENT), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public EVN EVN => Get<EVN>("EVN");
        public ADT_A39_PATIENT PATIENT => Get<ADT_A39_PATIENT>("PATIENT");
        public ADT_A39_PATIENT GetPATIENT() => Get<ADT_A39_PATIENT>("PATIENT");
        public ADT_A39_PATIENT GetPATIENT(int rep) => Get<ADT_A39_PATIENT>("PATIENT", rep);
        public int PATIENTRepetitionsUsed => CurrentReps("PATIENT");
    }

    public class ADT_A19 : AbstractMessage
    {
        public ADT_A19()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), false, false);
            Add("QAK", typeof(QAK), false, false);
            Add("QRD", typeof(QRD), true, false);
            Add("QRF", typeof(QRF), false, false);
            Add("QUERY_RESPONSE", typeof(ADT_A19_QUERY_RESPONSE), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public QAK QAK => Get<QAK>("QAK");
        public QRD QRD => Get<QRD>("QRD");
        public QRF QRF => Get<QRF>("QRF");
        public ADT_A19_QUERY_RESPONSE QUERY_RESPONSE => Get<ADT_A19_QUERY_RESPONSE>("QUERY_RESPONSE");
        public ADT_A19_QUERY_RESPONSE GetQUERY_RESPONSE() => Get<ADT_A19_QUERY_RESPONSE>("QUERY_RESPONSE");
        public ADT_A19_QUERY_RESPONSE GetQUERY_RESPONSE(int rep) => Get<ADT_A19_QUERY_RESPONSE>("QUERY_RESPONSE", rep);
        public int QUERY_RESPONSERepetitionsUsed => CurrentReps("QUERY_RESPONSE");
    }

    public class ADR_A19 : AbstractMessage
    {
        public ADR_A19()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), false, false);
            Add("QAK", typeof(QAK), false, false);
            Add("QRD", typeof(QRD), true, false);
            Add("QRF", typeof(QRF), false, false);
            Add("QUERY_RESPONSE", typeof(ADR_A19_QUERY_RESPONSE), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public QAK QAK => Get<QAK>("QAK");
        public QRD QRD => Get<QRD>("QRD");
        public QRF QRF => Get<QRF>("QRF");
        public ADR_A19_QUERY_RESPONSE QUERY_RESPONSE => Get<ADR_A19_QUERY_RESPONSE>("QUERY_RESPONSE");
        public ADR_A19_QUERY_RESPONSE GetQUERY_RESPONSE() => Get<ADR_A19_QUERY_RESPONSE>("QUERY_RESPONSE");
        public ADR_A19_QUERY_RESPONSE GetQUERY_RESPONSE(int rep) => Get<ADR_A19_QUERY_RESPONSE>("QUERY_RESPONSE", rep);
        public int QUERY_RESPONSERepetitionsUsed => CurrentReps("QUERY_RESPONSE");
    }

    public class DSR_Q03 : AbstractMessage
    {
        public DSR_Q03()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), false, false);
            Add("QAK", typeof(QAK), false, false);
            Add("QRD", typeof(QRD), true, false);
            Add("QRF", typeof(QRF), false, false);
            Add("DSP", typeof(DSP), true, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public QAK QAK => Get<QAK>("QAK");
        public QRD QRD => Get<QRD>("QRD");
        public QRF QRF => Get<QRF>("QRF");
        public DSP DSP => Get<DSP>("DSP");
        public DSP GetDSP() => Get<DSP>("DSP");
        public DSP GetDSP(int rep) => Get<DSP>("DSP", rep);
        public int DSPRepetitionsUsed => CurrentReps("DSP");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class QRY_Q01 : AbstractMessage
    {
        public QRY_Q01()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("QRD", typeof(QRD), true, false);
            Add("QRF", typeof(QRF), false, false);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public QRD QRD => Get<QRD>("QRD");
        public QRF QRF => Get<QRF>("QRF");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class QRY_R02 : AbstractMessage
    {
        public QRY_R02()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("QRD", typeof(QRD), true, false);
            Add("QRF", typeof(QRF), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public QRD QRD => Get<QRD>("QRD");
        public QRF QRF => Get<QRF>("QRF");
        public QRF GetQRF() => Get<QRF>("QRF");
        public QRF GetQRF(int rep) => Get<QRF>("QRF", rep);
        public int QRFRepetitionsUsed => CurrentReps("QRF");
    }

    public class QBP_Q21 : AbstractMessage
    {
        public QBP_Q21()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("QPD", typeof(QPD), true, false);
            Add("RCP", typeof(RCP), true, false);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public QPD QPD => Get<QPD>("QPD");
        public RCP RCP => Get<RCP>("RCP");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class QSB_Q16 : AbstractMessage
    {
        public QSB_Q16()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("QPD", typeof(QPD), true, false);
            Add("RCP", typeof(RCP), true, false);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public QPD QPD => Get<QPD>("QPD");
        public RCP RCP => Get<RCP>("RCP");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class QSB_Q12 : AbstractMessage
    {
        public QSB_Q12()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), false, false);
            Add("QAK", typeof(QAK), true, false);
            Add("QRD", typeof(QRD), true, false);
            Add("QRF", typeof(QRF), false, false);
            Add("QUERY_RESPONSE", typeof(QSB_Q12_QUERY_RESPONSE), true, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public QAK QAK => Get<QAK>("QAK");
        public QRD QRD => Get<QRD>("QRD");
        public QRF QRF => Get<QRF>("QRF");
        public QSB_Q12_QUERY_RESPONSE QUERY_RESPONSE => Get<QSB_Q12_QUERY_RESPONSE>("QUERY_RESPONSE");
        public QSB_Q12_QUERY_RESPONSE GetQUERY_RESPONSE() => Get<QSB_Q12_QUERY_RESPONSE>("QUERY_RESPONSE");
        public QSB_Q12_QUERY_RESPONSE GetQUERY_RESPONSE(int rep) => Get<QSB_Q12_QUERY_RESPONSE>("QUERY_RESPONSE", rep);
        public int QUERY_RESPONSERepetitionsUsed => CurrentReps("QUERY_RESPONSE");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class RSP_K21 : AbstractMessage
    {
        public RSP_K21()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), true, false);
            Add("ERR", typeof(ERR), false, false);
            Add("QAK", typeof(QAK), true, false);
            Add("QPD", typeof(QPD), true, false);
            Add("QUERY_RESPONSE", typeof(RSP_K21_QUERY_RESPONSE), false, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public ERR ERR => Get<ERR>("ERR");
        public QAK QAK => Get<QAK>("QAK");
        public QPD QPD => Get<QPD>("QPD");
        public RSP_K21_QUERY_RESPONSE QUERY_RESPONSE => Get<RSP_K21_QUERY_RESPONSE>("QUERY_RESPONSE");
        public RSP_K21_QUERY_RESPONSE GetQUERY_RESPONSE() => Get<RSP_K21_QUERY_RESPONSE>("QUERY_RESPONSE");
        public RSP_K21_QUERY_RESPONSE GetQUERY_RESPONSE(int rep) => Get<RSP_K21_QUERY_RESPONSE>("QUERY_RESPONSE", rep);
        public int QUERY_RESPONSERepetitionsUsed => CurrentReps("QUERY_RESPONSE");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class RSP_K22 : AbstractMessage
    {
        public RSP_K22()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), true, false);
            Add("ERR", typeof(ERR), false, false);
            Add("QAK", typeof(QAK), true, false);
            Add("QPD", typeof(QPD), true, false);
            Add("QUERY_RESPONSE", typeof(RSP_K22_QUERY_RESPONSE), false, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public ERR ERR => Get<ERR>("ERR");
        public QAK QAK => Get<QAK>("QAK");
        public QPD QPD => Get<QPD>("QPD");
        public RSP_K22_QUERY_RESPONSE QUERY_RESPONSE => Get<RSP_K22_QUERY_RESPONSE>("QUERY_RESPONSE");
        public RSP_K22_QUERY_RESPONSE GetQUERY_RESPONSE() => Get<RSP_K22_QUERY_RESPONSE>("QUERY_RESPONSE");
        public RSP_K22_QUERY_RESPONSE GetQUERY_RESPONSE(int rep) => Get<RSP_K22_QUERY_RESPONSE>("QUERY_RESPONSE", rep);
        public int QUERY_RESPONSERepetitionsUsed => CurrentReps("QUERY_RESPONSE");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class RSP_K23 : AbstractMessage
    {
        public RSP_K23()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), true, false);
            Add("ERR", typeof(ERR), false, false);
            Add("QAK", typeof(QAK), true, false);
            Add("QPD", typeof(QPD), true, false);
            Add("QUERY_RESPONSE", typeof(RSP_K23_QUERY_RESPONSE), false, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public ERR ERR => Get<ERR>("ERR");
        public QAK QAK => Get<QAK>("QAK");
        public QPD QPD => Get<QPD>("QPD");
        public RSP_K23_QUERY_RESPONSE QUERY_RESPONSE => Get<RSP_K23_QUERY_RESPONSE>("QUERY_RESPONSE");
        public RSP_K23_QUERY_RESPONSE GetQUERY_RESPONSE() => Get<RSP_K23_QUERY_RESPONSE>("QUERY_RESPONSE");
        public RSP_K23_QUERY_RESPONSE GetQUERY_RESPONSE(int rep) => Get<RSP_K23_QUERY_RESPONSE>("QUERY_RESPONSE", rep);
        public int QUERY_RESPONSERepetitionsUsed => CurrentReps("QUERY_RESPONSE");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class RSP_ZV2 : AbstractMessage
    {
        public RSP_ZV2()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), true, false);
            Add("ERR", typeof(ERR), false, false);
            Add("QAK", typeof(QAK), true, false);
            Add("QPD", typeof(QPD), true, false);
            Add("QUERY_RESPONSE", typeof(RSP_ZV2_QUERY_RESPONSE), false, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public ERR ERR => Get<ERR>("ERR");
        public QAK QAK => Get<QAK>("QAK");
        public QPD QPD => Get<QPD>("QPD");
        public RSP_ZV2_QUERY_RESPONSE QUERY_RESPONSE => Get<RSP_ZV2_QUERY_RESPONSE>("QUERY_RESPONSE");
        public RSP_ZV2_QUERY_RESPONSE GetQUERY_RESPONSE() => Get<RSP_ZV2_QUERY_RESPONSE>("QUERY_RESPONSE");
        public RSP_ZV2_QUERY_RESPONSE GetQUERY_RESPONSE(int rep) => Get<RSP_ZV2_QUERY_RESPONSE>("QUERY_RESPONSE", rep);
        public int QUERY_RESPONSERepetitionsUsed => CurrentReps("QUERY_RESPONSE");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class ORF_R04 : AbstractMessage
    {
        public ORF_R04()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), true, false);
            Add("QRD", typeof(QRD), true, false);
            Add("QRF", typeof(QRF), false, true);
            Add("QUERY_RESPONSE", typeof(ORF_R04_QUERY_RESPONSE), true, true);
            Add("ERR", typeof(ERR), false, false);
            Add("QAK", typeof(QAK), false, false);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public QRD QRD => Get<QRD>("QRD");
        public QRF QRF => Get<QRF>("QRF");
        public QRF GetQRF() => Get<QRF>("QRF");
        public QRF GetQRF(int rep) => Get<QRF>("QRF", rep);
        public int QRFRepetitionsUsed => CurrentReps("QRF");
        public ORF_R04_QUERY_RESPONSE QUERY_RESPONSE => Get<ORF_R04_QUERY_RESPONSE>("QUERY_RESPONSE");
        public ORF_R04_QUERY_RESPONSE GetQUERY_RESPONSE() => Get<ORF_R04_QUERY_RESPONSE>("QUERY_RESPONSE");
        public ORF_R04_QUERY_RESPONSE GetQUERY_RESPONSE(int rep) => Get<ORF_R04_QUERY_RESPONSE>("QUERY_RESPONSE", rep);
        public int QUERY_RESPONSERepetitionsUsed => CurrentReps("QUERY_RESPONSE");
        public ERR ERR => Get<ERR>("ERR");
        public QAK QAK => Get<QAK>("QAK");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class ORM_O01 : AbstractMessage
    {
        public ORM_O01()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT", typeof(ORM_O01_PATIENT), false, false);
            Add("ORDER", typeof(ORM_O01_ORDER), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORM_O01_PATIENT PATIENT => Get<ORM_O01_PATIENT>("PATIENT");
        public ORM_O01_ORDER ORDER => Get<ORM_O01_ORDER>("ORDER");
        public ORM_O01_ORDER GetORDER() => Get<ORM_O01_ORDER>("ORDER");
        public ORM_O01_ORDER GetORDER(int rep) => Get<ORM_O01_ORDER>("ORDER", rep);
        public int ORDERRepetitionsUsed => CurrentReps("ORDER");
    }

    public class ORR_O02 : AbstractMessage
    {
        public ORR_O02()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), true, false);
            Add("ERR", typeof(ERR), false, true);
            Add("NTE", typeof(NTE), false, true);
            Add("RESPONSE", typeof(ORR_O02_RESPONSE), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public ERR ERR => Get<ERR>("ERR");
        public ERR GetERR() => Get<ERR>("ERR");
        public ERR GetERR(int rep) => Get<ERR>("ERR", rep);
        public int ERRRepetitionsUsed => CurrentReps("ERR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORR_O02_RESPONSE RESPONSE => Get<ORR_O02_RESPONSE>("RESPONSE");
    }

    public class OMG_O19 : AbstractMessage
    {
        public OMG_O19()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT", typeof(OMG_O19_PATIENT), false, false);
            Add("ORDER", typeof(OMG_O19_ORDER), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OMG_O19_PATIENT PATIENT => Get<OMG_O19_PATIENT>("PATIENT");
        public OMG_O19_ORDER ORDER => Get<OMG_O19_ORDER>("ORDER");
        public OMG_O19_ORDER GetORDER() => Get<OMG_O19_ORDER>("ORDER");
        public OMG_O19_ORDER GetORDER(int rep) => Get<OMG_O19_ORDER>("ORDER", rep);
        public int ORDERRepetitionsUsed => CurrentReps("ORDER");
    }

    public class OML_O21 : AbstractMessage
    {
        public OML_O21()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT", typeof(OML_O21_PATIENT), false, false);
            Add("ORDER", typeof(OML_O21_ORDER), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OML_O21_PATIENT PATIENT => Get<OML_O21_PATIENT>("PATIENT");
        public OML_O21_ORDER ORDER => Get<OML_O21_ORDER>("ORDER");
        public OML_O21_ORDER GetORDER() => Get<OML_O21_ORDER>("ORDER");
        public OML_O21_ORDER GetORDER(int rep) => Get<OML_O21_ORDER>("ORDER", rep);
        public int ORDERRepetitionsUsed => CurrentReps("ORDER");
    }

    public class OMI_O23 : AbstractMessage
    {
        public OMI_O23()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT", typeof(OMI_O23_PATIENT), false, false);
            Add("ORDER", typeof(OMI_O23_ORDER), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public OMI_O23_PATIENT PATIENT => Get<OMI_O23_PATIENT>("PATIENT");
        public OMI_O23_ORDER ORDER => Get<OMI_O23_ORDER>("ORDER");
        public OMI_O23_ORDER GetORDER() => Get<OMI_O23_ORDER>("ORDER");
        public OMI_O23_ORDER GetORDER(int rep) => Get<OMI_O23_ORDER>("ORDER", rep);
        public int ORDERRepetitionsUsed => CurrentReps("ORDER");
    }

    public class ORG_O20 : AbstractMessage
    {
        public ORG_O20()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("MSA", typeof(MSA), true, false);
            Add("ERR", typeof(ERR), false, true);
            Add("NTE", typeof(NTE), false, true);
            Add("RESPONSE", typeof(ORG_O20_RESPONSE), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public MSA MSA => Get<MSA>("MSA");
        public ERR ERR => Get<ERR>("ERR");
        public ERR GetERR() => Get<ERR>("ERR");
        public ERR GetERR(int rep) => Get<ERR>("ERR", rep);
        public int ERRRepetitionsUsed => CurrentReps("ERR");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public ORG_O20_RESPONSE RESPONSE => Get<ORG_O20_RESPONSE>("RESPONSE");
    }

    public class ORU_R01 : AbstractMessage
    {
        /// <summary>
        /// nHapi's v2.5 ORU_R01 also declares an optional, repeating SFT segment between MSH and
        /// PATIENT_RESULT. This stub's structure list omits it.
        /// </summary>
        public ORU_R01()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("PATIENT_RESULT", typeof(ORU_R01_PATIENT_RESULT), true, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public ORU_R01_PATIENT_RESULT PATIENT_RESULT => Get<ORU_R01_PATIENT_RESULT>("PATIENT_RESULT");
        public ORU_R01_PATIENT_RESULT GetPATIENT_RESULT() => Get<ORU_R01_PATIENT_RESULT>("PATIENT_RESULT");
        public ORU_R01_PATIENT_RESULT GetPATIENT_RESULT(int rep) => Get<ORU_R01_PATIENT_RESULT>("PATIENT_RESULT", rep);
        public int PATIENT_RESULTRepetitionsUsed => CurrentReps("PATIENT_RESULT");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class ORU_R40 : AbstractMessage
    {
        public ORU_R40()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("PATIENT_RESULT", typeof(ORU_R40_PATIENT_RESULT), true, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public ORU_R40_PATIENT_RESULT PATIENT_RESULT => Get<ORU_R40_PATIENT_RESULT>("PATIENT_RESULT");
        public ORU_R40_PATIENT_RESULT GetPATIENT_RESULT() => Get<ORU_R40_PATIENT_RESULT>("PATIENT_RESULT");
        public ORU_R40_PATIENT_RESULT GetPATIENT_RESULT(int rep) => Get<ORU_R40_PATIENT_RESULT>("PATIENT_RESULT", rep);
        public int PATIENT_RESULTRepetitionsUsed => CurrentReps("PATIENT_RESULT");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class ORU_W01 : AbstractMessage
    {
        public ORU_W01()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("PATIENT_RESULT", typeof(ORU_W01_PATIENT_RESULT), true, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public ORU_W01_PATIENT_RESULT PATIENT_RESULT => Get<ORU_W01_PATIENT_RESULT>("PATIENT_RESULT");
        public ORU_W01_PATIENT_RESULT GetPATIENT_RESULT() => Get<ORU_W01_PATIENT_RESULT>("PATIENT_RESULT");
        public ORU_W01_PATIENT_RESULT GetPATIENT_RESULT(int rep) => Get<ORU_W01_PATIENT_RESULT>("PATIENT_RESULT", rep);
        public int PATIENT_RESULTRepetitionsUsed => CurrentReps("PATIENT_RESULT");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class OUL_R21 : AbstractMessage
    {
        public OUL_R21()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("NTE", typeof(NTE), false, false);
            Add("PATIENT", typeof(OUL_R21_PATIENT), false, false);
            Add("VISIT", typeof(OUL_R21_VISIT), false, false);
            Add("ORDER_OBSERVATION", typeof(OUL_R21_ORDER_OBSERVATION), true, true);
            Add("DSC", typeof(DSC), false, false);
        }

        public MSH MSH => Get<MSH>("MSH");
        public NTE NTE => Get<NTE>("NTE");
        public OUL_R21_PATIENT PATIENT => Get<OUL_R21_PATIENT>("PATIENT");
        public OUL_R21_VISIT VISIT => Get<OUL_R21_VISIT>("VISIT");
        public OUL_R21_ORDER_OBSERVATION ORDER_OBSERVATION => Get<OUL_R21_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public OUL_R21_ORDER_OBSERVATION GetORDER_OBSERVATION() => Get<OUL_R21_ORDER_OBSERVATION>("ORDER_OBSERVATION");
        public OUL_R21_ORDER_OBSERVATION GetORDER_OBSERVATION(int rep) => Get<OUL_R21_ORDER_OBSERVATION>("ORDER_OBSERVATION", rep);
        public int ORDER_OBSERVATIONRepetitionsUsed => CurrentReps("ORDER_OBSERVATION");
        public DSC DSC => Get<DSC>("DSC");
    }

    public class SIU_S12 : AbstractMessage
    {
        /// <summary>
        /// nHapi's v2.5 SIU_S12 also declares an optional, repeating SFT segment after MSH. This
        /// stub's structure list goes straight from MSH to SCH.
        /// </summary>
        public SIU_S12()
        {
            Add("MSH", typeof(MSH), true, false);
            Add("SCH", typeof(SCH), true, false);
            Add("NTE", typeof(NTE), false, true);
            Add("PATIENT", typeof(SIU_S12_PATIENT), false, true);
            Add("RESOURCES", typeof(SIU_S12_RESOURCES), true, true);
        }

        public MSH MSH => Get<MSH>("MSH");
        public SCH SCH => Get<SCH>("SCH");
        public NTE NTE => Get<NTE>("NTE");
        public NTE GetNTE() => Get<NTE>("NTE");
        public NTE GetNTE(int rep) => Get<NTE>("NTE", rep);
        public int NTERepetitionsUsed => CurrentReps("NTE");
        public SIU_S12_PATIENT PATIENT => Get<SIU_S12_PATIENT>("PATIENT");
        public SIU_S12_PATIENT GetPATIENT() => Get<SIU_S12_PATIENT>("PATIENT");
        public SIU_S12_PATIENT GetPATIENT(int rep) => Get<SIU_S12_PATIENT>("PATIENT", rep);
        public int PATIENTRepetitionsUsed => CurrentReps("PATIENT");
        public SIU_S12_RESOURCES RESOURCES => Get<SIU_S12_RESOURCES>("RESOURCES");
        public SIU_S12_RESOURCES GetRESOURCES() => Get<SIU_S12_RESOURCES>("RESOURCES");
        public SIU_S12_RESOURCES GetRESOURCES(int rep) => Get<SIU_S12_RESOURCES>("RESOURCES", rep);
        public int RESOURCESRepetitionsUsed => CurrentReps("RESOURCES");
    }
}
