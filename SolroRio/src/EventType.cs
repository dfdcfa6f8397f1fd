namespace SolroRio
{
    /// <summary>
    /// 表示事件的类型
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// A01:入院通知
        /// </summary>
        AdmitNotification,

        /// <summary>
        /// A02:转床事件
        /// </summary>
        TransferPatient,

        /// <summary>
        /// A04:挂号
        /// </summary>
        RegisterPatient,

        /// <summary>
        /// A05:预约入院
        /// </summary>
        PreAdmitPatient,

        /// <summary>
        /// A06:住院转门诊
        /// </summary>
        OutToInpatient,

        /// <summary>
        /// A07:门诊转住院
        /// </summary>
        InToOutpatient,

        /// <summary>
        /// A08:更新患者信息.
        /// </summary>
        UpdatePatient,

        /// <summary>
        /// A09:患者离院（病床未知）.
        /// </summary>
        PatientDeparting,

        /// <summary>
        /// A10:患者入院（病床未知）.
        /// </summary>
        PatientArriving,

        /// <summary>
        /// A21:患者离开医院.
        /// </summary>
        PatientLeaveOfAbsence,

        /// <summary>
        /// A22:患者返院.
        /// </summary>
        PatientLeaveOfAbsenceReturn,

        /// <summary>
        /// A28:发送患者信息.
        /// </summary>
        AddPersonInfor,

        /// <summary>
        /// A31:更新患者信息.
        /// </summary>
        UpdatePersonInfor,

        /// <summary>
        /// A40:合并病人MPI号.
        /// </summary>
        MergeMPI,

        /// <summary>
        /// A41:合并病人标识号
        /// </summary>
        MergePatientAndID,

        /// <summary>
        /// A42:合并病人帐户号
        /// </summary>
        MergePatientAndAccount,

        /// <summary>
        /// A43 : 合并病人标识符列表和病人帐户号
        /// </summary>
        MergePatientAndIDAndAccount,

        /// <summary>
        /// A44:合并病人信息[(标识符列表和帐户号)--标识符列表和帐户号]: MPI
        /// </summary>
        MergePatientAndMPI,

        /// <summary>
        /// A45:合并帐户信息.(帐户号--帐户号): 帐户号
        /// </summary>
        MergeAccountAndAccountNumber,

        /// <summary>
        /// A46:合并访问信息.[访问号--访问号(=就诊一次)]: 访问号
        /// </summary>
        MergeVisitAndVisitNumber,
    }
}
