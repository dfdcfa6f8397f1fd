-- Tables and views of the IXSANIX database (PostgreSQL). Program.CreateDB sends this file
-- whole as one command after CreateDB.sql; the columns are those that the SQL of
-- IXSANIX.Core.DbSql reads and writes.

-- Exams and patients
CREATE TABLE patient_info (
    patient_id varchar PRIMARY KEY,
    patient_name varchar,
    sex varchar,
    date_of_birth timestamp,
    race varchar,
    unit varchar,
    mailing_address varchar,
    zip_code varchar,
    phone_number varchar,
    item_status integer
);

CREATE TABLE exam_master (
    exam_id varchar PRIMARY KEY,
    appoint_id varchar,
    patient_id varchar,
    visit_id varchar,
    performed_by varchar,
    exam_class varchar,
    exam_item varchar,
    device_id varchar,
    unit varchar,
    mailing_address varchar,
    zip_code varchar,
    phone_number varchar,
    age integer,
    age_unit varchar,
    body_height numeric,
    body_height_unit varchar,
    body_weight numeric,
    body_weight_unit varchar,
    systolic_pressure integer,
    diastolic_pressure integer,
    pressure_unit varchar,
    exam_reason varchar,
    doctor_advice varchar,
    clin_symp varchar,
    phys_sign varchar,
    relevant_lab_test varchar,
    relevant_diag varchar,
    clin_diag varchar,
    patient_source varchar,
    ward_no varchar,
    sickbed_no varchar,
    req_date_time timestamp,
    req_dept varchar,
    req_dept_name varchar,
    req_physician varchar,
    req_memo varchar,
    order_date_time timestamp,
    regist_date_time timestamp,
    regist_user_id varchar,
    exam_date_time timestamp,
    technician varchar,
    report_date_time timestamp,
    reporter varchar,
    result_status varchar,
    severity varchar,
    pacemake varchar,
    diag_result varchar,
    reason_statements varchar,
    print_status varchar,
    upload_status varchar,
    export_status varchar,
    filedelivery_status varchar,
    filechange_status varchar,
    change_status varchar,
    diagsync_status varchar,
    call_status varchar,
    consultation_status varchar,
    consultation_purpose varchar,
    req_consultation_physician varchar,
    req_consultation_date_time timestamp,
    priority varchar,
    queue_serial_number integer,
    fee numeric,
    currency_unit varchar,
    custom_1 varchar,
    custom_2 varchar,
    medicine_history varchar,
    patient_statement varchar,
    disease_history varchar,
    heart_rate numeric,
    pr_interval numeric,
    qrs_duration numeric,
    qt_interval numeric,
    qtc_interval numeric,
    p_duration numeric,
    p_axis numeric,
    qrs_axis numeric,
    t_axis numeric,
    sv1 numeric,
    sv2 numeric,
    rv5 numeric,
    rv6 numeric,
    file_guid varchar,
    record_guid varchar,
    match_upload_datetime timestamp,
    ca_signature varchar,
    electronic_stamp bytea,
    usercertid varchar,
    datetime_stamp varchar,
    digital_signature varchar,
    public_key varchar
);

CREATE TABLE exam_record_collection (
    exam_id varchar,
    appoint_id varchar,
    patient_id varchar,
    patient_name varchar,
    sex varchar,
    date_of_birth timestamp,
    race varchar,
    visit_id varchar,
    performed_by varchar,
    exam_class varchar,
    exam_item varchar,
    device_id varchar,
    unit varchar,
    mailing_address varchar,
    zip_code varchar,
    phone_number varchar,
    age integer,
    age_unit varchar,
    body_height numeric,
    body_height_unit varchar,
    body_weight numeric,
    body_weight_unit varchar,
    systolic_pressure integer,
    diastolic_pressure integer,
    pressure_unit varchar,
    exam_reason varchar,
    doctor_advice varchar,
    clin_symp varchar,
    phys_sign varchar,
    relevant_lab_test varchar,
    relevant_diag varchar,
    clin_diag varchar,
    patient_source varchar,
    ward_no varchar,
    sickbed_no varchar,
    req_date_time timestamp,
    req_dept_name varchar,
    req_physician varchar,
    req_memo varchar,
    order_date_time timestamp,
    regist_date_time timestamp,
    regist_user_id varchar,
    exam_date_time timestamp,
    technician varchar,
    report_date_time timestamp,
    reporter varchar,
    result_status varchar,
    severity varchar,
    pacemake varchar,
    diag_result varchar,
    reason_statements varchar,
    print_status varchar,
    upload_status varchar,
    export_status varchar,
    call_status varchar,
    consultation_status varchar,
    consultation_purpose varchar,
    req_consultation_physician varchar,
    req_consultation_date_time timestamp,
    priority varchar,
    queue_serial_number integer,
    fee numeric,
    currency_unit varchar,
    custom_1 varchar,
    custom_2 varchar,
    medicine_history varchar,
    patient_statement varchar,
    disease_history varchar,
    heart_rate numeric,
    pr_interval numeric,
    qrs_duration numeric,
    qt_interval numeric,
    qtc_interval numeric,
    p_duration numeric,
    p_axis numeric,
    qrs_axis numeric,
    t_axis numeric,
    file_guid varchar,
    record_guid varchar,
    digital_signature varchar,
    public_key varchar,
    collect_time timestamp,
    collecttype varchar
);

CREATE TABLE exam_appoints (
    appoint_id varchar PRIMARY KEY,
    patient_id varchar,
    patient_name varchar,
    sex varchar,
    date_of_birth timestamp,
    race varchar,
    unit varchar,
    mailing_address varchar,
    zip_code varchar,
    phone_number varchar,
    visit_id varchar,
    performed_by varchar,
    exam_class varchar,
    exam_item varchar,
    age integer,
    age_unit varchar,
    body_height numeric,
    body_height_unit varchar,
    body_weight numeric,
    body_weight_unit varchar,
    systolic_pressure integer,
    diastolic_pressure integer,
    pressure_unit varchar,
    exam_reason varchar,
    clin_symp varchar,
    phys_sign varchar,
    relevant_lab_test varchar,
    relevant_diag varchar,
    patient_source varchar,
    ward_no varchar,
    sickbed_no varchar,
    req_date_time timestamp,
    req_dept_name varchar,
    req_physician varchar,
    req_memo varchar,
    medicine_history varchar,
    patient_statement varchar,
    disease_history varchar,
    custom_1 varchar,
    custom_2 varchar,
    priority varchar,
    result_status varchar
);

CREATE TABLE exam_master_item_data (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    media integer,
    path varchar,
    data_type varchar,
    guid varchar
);

CREATE TABLE exam_collect_data (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    media integer,
    filepath varchar,
    data_type varchar,
    guid varchar
);

CREATE TABLE exam_manually_match (
    serial_no serial PRIMARY KEY,
    appoint_id varchar,
    exam_id varchar,
    performed_by varchar,
    exam_class varchar,
    exam_item varchar,
    patient_id varchar,
    name varchar,
    sex varchar,
    date_of_birth timestamp,
    age integer,
    age_unit varchar,
    visit_id varchar,
    device_id varchar,
    exam_date_time timestamp,
    cause varchar,
    guid varchar,
    result_status varchar
);

CREATE TABLE exam_id_serial (
    serial_no serial PRIMARY KEY,
    date date,
    queue_serial_number integer
);

CREATE TABLE patient_id_serial (
    serial_no serial PRIMARY KEY,
    date date,
    queue_serial_number integer
);

CREATE TABLE exam_id_relation (
    local_exam_id varchar,
    remote_exam_id varchar
);

CREATE TABLE in_diagnosing (
    exam_id varchar,
    user_id varchar,
    user_ip varchar,
    bak_status varchar
);

-- Exam history
CREATE TABLE exam_upload_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    upload_date_time timestamp,
    user_id varchar
);

CREATE TABLE exam_download_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    download_date_time timestamp,
    user_id varchar
);

CREATE TABLE exam_print_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    print_date_time timestamp,
    user_id varchar
);

CREATE TABLE exam_reading_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    reading_date_time timestamp,
    user_id varchar
);

CREATE TABLE exam_patient_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    modify_patient_date_time timestamp,
    user_id varchar
);

CREATE TABLE exam_measure_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    modify_measure_date_time timestamp,
    user_id varchar
);

CREATE TABLE exam_disable_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    disable_date_time timestamp,
    user_id varchar,
    reason varchar
);

CREATE TABLE exam_export_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    export_date_time timestamp,
    user_id varchar,
    format varchar
);

CREATE TABLE exam_savereport_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    savereport_date_time timestamp,
    user_id varchar,
    format varchar
);

CREATE TABLE exam_reason_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    modify_reason_date_time timestamp,
    user_id varchar,
    reason_statements varchar
);

CREATE TABLE exam_diagnosis_history (
    serial_no serial PRIMARY KEY,
    exam_id varchar,
    report_date_time timestamp,
    user_id varchar,
    diag_result varchar,
    ca_signature varchar,
    electronic_stamp bytea,
    usercertid varchar,
    datetime_stamp varchar
);

CREATE TABLE consult_exam_id_of_users (
    exam_id varchar,
    user_id varchar
);

-- Users and rights
CREATE TABLE users (
    user_id varchar PRIMARY KEY,
    user_pwd varchar,
    user_name varchar,
    user_dept varchar,
    user_status varchar,
    create_date timestamp,
    electronic_signature bytea,
    public_key varchar,
    private_key varchar,
    usercertid varchar
);

CREATE TABLE role_class (
    class_id serial PRIMARY KEY,
    class_name varchar,
    description varchar,
    is_valid integer
);

CREATE TABLE role_of_user (
    user_id varchar,
    class_id integer
);

CREATE TABLE right_class (
    class_id integer PRIMARY KEY,
    class_name varchar,
    description varchar,
    is_valid integer,
    serial_no integer
);

CREATE TABLE right_detail (
    right_id integer PRIMARY KEY,
    right_name varchar,
    class_id integer,
    is_valid integer,
    description varchar,
    serial_no integer
);

CREATE TABLE right_of_role (
    role_class_id integer,
    right_id integer,
    dept_code varchar
);

CREATE TABLE added_right_of_user (
    user_id varchar,
    right_id integer,
    is_allow integer
);

-- Dictionaries
CREATE TABLE age_unit_dict (
    serial_no serial PRIMARY KEY,
    unit_code varchar,
    age_unit_name varchar,
    is_default varchar
);

CREATE TABLE body_height_unit_dict (
    serial_no serial PRIMARY KEY,
    unit_code varchar,
    body_height_unit_name varchar,
    is_default varchar
);

CREATE TABLE body_weight_unit_dict (
    serial_no serial PRIMARY KEY,
    unit_code varchar,
    body_weight_unit_name varchar,
    is_default varchar
);

CREATE TABLE pressure_unit_dict (
    serial_no serial PRIMARY KEY,
    unit_code varchar,
    pressure_unit_name varchar,
    is_default varchar
);

CREATE TABLE currency_unit_dict (
    serial_no serial PRIMARY KEY,
    unit_code varchar,
    currency_unit_name varchar,
    is_default varchar
);

CREATE TABLE sex_dict (
    serial_no serial PRIMARY KEY,
    sex_flag varchar,
    sex_name varchar
);

CREATE TABLE race_dict (
    serial_no serial PRIMARY KEY,
    race_flag varchar,
    race_name varchar
);

CREATE TABLE severity_dict (
    serial_no serial PRIMARY KEY,
    severity_code varchar,
    severity_name varchar
);

CREATE TABLE patient_source_dict (
    serial_no serial PRIMARY KEY,
    patient_source_code varchar,
    patient_source_name varchar
);

CREATE TABLE exam_result_status_dict (
    serial_no serial PRIMARY KEY,
    exam_result_status_code varchar,
    exam_result_status_name varchar
);

CREATE TABLE exam_priority_dict (
    serial_no serial PRIMARY KEY,
    priority_code varchar,
    priority_name varchar
);

CREATE TABLE call_status_dict (
    serial_no serial PRIMARY KEY,
    call_code varchar,
    call_name varchar
);

CREATE TABLE consultation_status_dict (
    serial_no serial PRIMARY KEY,
    consultation_code varchar,
    consultation_name varchar
);

CREATE TABLE print_status_dict (
    serial_no serial PRIMARY KEY,
    print_code varchar,
    print_name varchar
);

CREATE TABLE upload_status_dict (
    serial_no serial PRIMARY KEY,
    upload_code varchar,
    upload_name varchar
);

CREATE TABLE export_status_dict (
    serial_no serial PRIMARY KEY,
    export_code varchar,
    export_name varchar
);

CREATE TABLE filedelivery_status_dict (
    serial_no serial PRIMARY KEY,
    filedelivery_code varchar,
    filedelivery_name varchar
);

CREATE TABLE custom_title (
    serial_no serial PRIMARY KEY,
    custom_title_code varchar,
    custom_title_name varchar
);

CREATE TABLE dept_oi_attr_dict (
    serial_no serial PRIMARY KEY,
    oi_attr_code varchar,
    oi_attr_name varchar
);

CREATE TABLE collection_type_dict (
    serial_no serial PRIMARY KEY,
    type_name varchar
);

CREATE TABLE exam_class_dict (
    serial_no serial PRIMARY KEY,
    exam_class_code varchar,
    exam_class_name varchar,
    is_valid integer,
    item_status integer
);

CREATE TABLE exam_item_dict (
    serial_no serial PRIMARY KEY,
    exam_item_code varchar,
    exam_item_name varchar,
    is_valid integer,
    item_status integer,
    exam_item_fee numeric,
    currency_unit varchar
);

CREATE TABLE exam_class_item_dict (
    exam_class_code varchar,
    exam_item_code varchar
);

CREATE TABLE dept_exam_item_dict (
    dept_code varchar,
    exam_class_code varchar,
    exam_item_code varchar
);

CREATE TABLE dept_dict (
    serial_no serial PRIMARY KEY,
    dept_code varchar,
    dept_name varchar,
    phone_number varchar,
    outp_or_inp varchar,
    dept_level varchar,
    is_valid integer,
    item_status integer
);

CREATE TABLE req_dept_dict (
    serial_no serial PRIMARY KEY,
    dept_code varchar,
    dept_name varchar,
    is_valid integer
);

CREATE TABLE dept_level_relation (
    serial_no serial PRIMARY KEY,
    current_dept_code varchar,
    upper_dept_code varchar
);

CREATE TABLE ecg_devices_dict (
    device_id varchar PRIMARY KEY,
    device_name varchar,
    device_ip varchar,
    device_modle varchar,
    dept_code varchar,
    device_status integer,
    item_status integer,
    memo varchar
);

-- System, licence and messages
CREATE TABLE media_dict (
    id integer PRIMARY KEY,
    media_name varchar,
    media_type varchar,
    host_name varchar,
    port varchar,
    user_name varchar,
    user_pwd varchar,
    current_media varchar
);

CREATE TABLE key_info (
    serial_no serial PRIMARY KEY,
    sn varchar,
    register_code varchar,
    identity_code varchar,
    reg_date timestamp,
    register_date timestamp,
    expired_date timestamp,
    adjust_date timestamp,
    registered_number integer,
    is_valid integer
);

CREATE TABLE client_dict (
    serial_no serial PRIMARY KEY,
    client_ip varchar,
    serial_number varchar,
    memo varchar
);

CREATE TABLE exercise_ecg_code (
    id serial PRIMARY KEY,
    code varchar,
    is_valid boolean,
    serial_number varchar
);

CREATE TABLE reportformat_info (
    reportformat integer
);

CREATE TABLE version_info (
    version varchar,
    memo varchar
);

CREATE TABLE message_records (
    serial_no serial PRIMARY KEY,
    src_user_id varchar,
    dest_user_id varchar,
    message_number varchar,
    message_type varchar,
    message_content varchar,
    create_date timestamp,
    is_valid integer,
    group_id integer
);

CREATE TABLE message_group (
    group_id integer PRIMARY KEY,
    group_name varchar,
    create_by varchar
);

CREATE TABLE message_group_of_user (
    group_id integer,
    user_id varchar
);

-- Views
-- A user's rights: those of the user's roles, in each department the role names, and the
-- rights added to the user, in the user's own department.
CREATE VIEW view_user_right AS
SELECT ru.user_id, rr.right_id, rd.right_name, rr.dept_code
  FROM role_of_user ru
  JOIN right_of_role rr ON rr.role_class_id = ru.class_id
  JOIN right_detail rd ON rd.right_id = rr.right_id
UNION
SELECT a.user_id, a.right_id, rd.right_name, u.user_dept
  FROM added_right_of_user a
  JOIN users u ON u.user_id = a.user_id
  JOIN right_detail rd ON rd.right_id = a.right_id
 WHERE a.is_allow = 1;

-- Every exam with its patient and the names of its codes.
CREATE VIEW view_patinfo_exammaster_exam AS
SELECT e.exam_id, e.appoint_id, e.patient_id, e.visit_id, e.performed_by, e.exam_class, e.exam_item,
       e.device_id, e.unit, e.mailing_address, e.zip_code, e.phone_number, e.age, e.age_unit,
       e.body_height, e.body_height_unit, e.body_weight, e.body_weight_unit, e.systolic_pressure,
       e.diastolic_pressure, e.pressure_unit, e.exam_reason, e.doctor_advice, e.clin_symp, e.phys_sign,
       e.relevant_lab_test, e.relevant_diag, e.clin_diag, e.patient_source, e.ward_no, e.sickbed_no,
       e.req_date_time, e.req_dept, e.req_physician, e.req_memo, e.order_date_time, e.regist_date_time,
       e.regist_user_id, e.exam_date_time, e.technician, e.report_date_time, e.reporter, e.result_status,
       e.severity, e.pacemake, e.diag_result, e.reason_statements, e.print_status, e.upload_status,
       e.export_status, e.filedelivery_status, e.filechange_status, e.change_status, e.diagsync_status,
       e.call_status, e.consultation_status, e.consultation_purpose, e.req_consultation_physician,
       e.req_consultation_date_time, e.priority, e.queue_serial_number, e.fee, e.currency_unit,
       e.custom_1, e.custom_2, e.medicine_history, e.patient_statement, e.disease_history,
       e.heart_rate, e.pr_interval, e.qrs_duration, e.qt_interval, e.qtc_interval, e.p_duration,
       e.p_axis, e.qrs_axis, e.t_axis, e.sv1, e.sv2, e.rv5, e.rv6, e.file_guid, e.record_guid,
       e.match_upload_datetime,
       p.patient_name, p.sex, p.date_of_birth, p.race,
       sx.sex_name, rc.race_name, au.age_unit_name, hu.body_height_unit_name,
       wu.body_weight_unit_name, pu.pressure_unit_name, cu.currency_unit_name,
       d.dept_name, COALESCE(rq.dept_name, e.req_dept_name) AS req_dept_name, dv.device_name,
       ec.exam_class_name, ei.exam_item_name, rs.exam_result_status_name,
       ps.patient_source_name, pr.priority_code, pr.priority_name, sv.severity_name,
       e.change_status AS change_status_name, cs.consultation_name, ca.call_name,
       fd.filedelivery_name, ud.upload_name, xd.export_name, pd.print_name,
       ut.user_name AS technician_name, ur.user_name AS reporter_name,
       uc.user_name AS req_consultation_name,
       dh.disable_date_time, dh.reason, du.user_name AS disable_user_name
  FROM exam_master e
  LEFT JOIN patient_info p ON p.patient_id = e.patient_id
  LEFT JOIN sex_dict sx ON sx.sex_flag = p.sex
  LEFT JOIN race_dict rc ON rc.race_flag = p.race
  LEFT JOIN age_unit_dict au ON au.unit_code = e.age_unit
  LEFT JOIN body_height_unit_dict hu ON hu.unit_code = e.body_height_unit
  LEFT JOIN body_weight_unit_dict wu ON wu.unit_code = e.body_weight_unit
  LEFT JOIN pressure_unit_dict pu ON pu.unit_code = e.pressure_unit
  LEFT JOIN currency_unit_dict cu ON cu.unit_code = e.currency_unit
  LEFT JOIN dept_dict d ON d.dept_code = e.performed_by
  LEFT JOIN req_dept_dict rq ON rq.dept_code = e.req_dept
  LEFT JOIN ecg_devices_dict dv ON dv.device_id = e.device_id
  LEFT JOIN exam_class_dict ec ON ec.exam_class_code = e.exam_class
  LEFT JOIN exam_item_dict ei ON ei.exam_item_code = e.exam_item
  LEFT JOIN exam_result_status_dict rs ON rs.exam_result_status_code = e.result_status
  LEFT JOIN patient_source_dict ps ON ps.patient_source_code = e.patient_source
  LEFT JOIN exam_priority_dict pr ON pr.priority_code = e.priority
  LEFT JOIN severity_dict sv ON sv.severity_code = e.severity
  LEFT JOIN consultation_status_dict cs ON cs.consultation_code = e.consultation_status
  LEFT JOIN call_status_dict ca ON ca.call_code = e.call_status
  LEFT JOIN filedelivery_status_dict fd ON fd.filedelivery_code = e.filedelivery_status
  LEFT JOIN upload_status_dict ud ON ud.upload_code = e.upload_status
  LEFT JOIN export_status_dict xd ON xd.export_code = e.export_status
  LEFT JOIN print_status_dict pd ON pd.print_code = e.print_status
  LEFT JOIN users ut ON ut.user_id = e.technician
  LEFT JOIN users ur ON ur.user_id = e.reporter
  LEFT JOIN users uc ON uc.user_id = e.req_consultation_physician
  LEFT JOIN (SELECT DISTINCT ON (exam_id) exam_id, disable_date_time, user_id, reason
               FROM exam_disable_history ORDER BY exam_id, disable_date_time DESC) dh ON dh.exam_id = e.exam_id
  LEFT JOIN users du ON du.user_id = dh.user_id;

-- Registered exams (result status 1), waiting to be examined.
CREATE VIEW view_registed_exam AS
SELECT v.exam_id, v.appoint_id, v.patient_id, v.visit_id, v.patient_name, v.sex, v.sex_name, v.sex AS sex_flag,
       v.date_of_birth, v.age, v.age_unit_name AS age_unit, v.age_unit AS unit_code, v.performed_by,
       v.dept_name, v.exam_class, v.exam_class_name, v.exam_item, v.exam_item_name, v.device_id,
       v.device_name, v.patient_source, v.patient_source_name, v.sickbed_no, v.ward_no,
       v.req_date_time, v.req_dept, v.req_dept_name, v.req_physician, v.regist_date_time,
       v.regist_user_id, v.order_date_time, v.queue_serial_number, v.call_status, v.call_name,
       v.priority, v.priority_code, v.priority_name, v.fee, v.currency_unit_name, v.doctor_advice,
       v.custom_1, v.custom_2, v.result_status
  FROM view_patinfo_exammaster_exam v
 WHERE v.result_status = '1';

-- Requests received from the hospital (exam_appoints) that are not cancelled.
CREATE VIEW view_requested_exam AS
SELECT a.appoint_id AS id, a.appoint_id, a.patient_id, a.visit_id, a.patient_name, sx.sex_name AS sex,
       a.date_of_birth, a.age, au.age_unit_name AS age_unit, a.performed_by, d.dept_name,
       a.exam_class, ec.exam_class_name, a.exam_item, ei.exam_item_name, a.patient_source,
       ps.patient_source_name, a.sickbed_no, a.ward_no, a.req_date_time, a.req_dept_name,
       a.req_physician, a.priority, pr.priority_code, pr.priority_name, ei.exam_item_fee AS fee,
       cu.currency_unit_name, a.req_memo AS doctor_advice, a.result_status
  FROM exam_appoints a
  LEFT JOIN sex_dict sx ON sx.sex_flag = a.sex
  LEFT JOIN age_unit_dict au ON au.unit_code = a.age_unit
  LEFT JOIN dept_dict d ON d.dept_code = a.performed_by
  LEFT JOIN exam_class_dict ec ON ec.exam_class_code = a.exam_class
  LEFT JOIN exam_item_dict ei ON ei.exam_item_code = a.exam_item
  LEFT JOIN currency_unit_dict cu ON cu.unit_code = ei.currency_unit
  LEFT JOIN patient_source_dict ps ON ps.patient_source_code = a.patient_source
  LEFT JOIN exam_priority_dict pr ON pr.priority_code = a.priority
 WHERE COALESCE(a.result_status, '0') <> '4';

-- Exams for the retrieve list.
CREATE VIEW view_exam_retrieve AS
SELECT v.exam_id, v.appoint_id, v.patient_id, v.visit_id, v.patient_source_name, v.patient_name,
       v.sex_name, v.age, v.age_unit_name, v.performed_by, v.dept_name, v.device_name,
       v.exam_class_name, v.exam_item_name, v.technician, v.exam_date_time, v.req_dept_name,
       v.req_physician, v.req_date_time, v.order_date_time, v.reporter, v.report_date_time,
       v.result_status, v.exam_result_status_name, v.severity_name, v.diag_result, v.print_name,
       v.consultation_status AS consultation
  FROM view_patinfo_exammaster_exam v;

-- The case collection: collected exams with their codes, which the case library names.
CREATE VIEW view_case_colection AS
SELECT c.exam_id, c.patient_id, c.patient_name, c.sex, c.date_of_birth, c.age, c.age_unit,
       c.sickbed_no, c.exam_class, c.exam_item, c.req_dept_name, c.exam_date_time, c.diag_result,
       c.clin_diag, c.medicine_history, c.disease_history, c.result_status, c.collect_time,
       c.collecttype
  FROM exam_record_collection c;
