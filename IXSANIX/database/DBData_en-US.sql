-- Dictionary data (English) of the IXSANIX database. Program.CreateDB sends this file whole as
-- one command after InitDB.sql. Codes are those that the program writes and compares with.

INSERT INTO sex_dict (sex_flag, sex_name) VALUES
    ('M', 'Male'), ('F', 'Female'), ('O', 'Other'), ('U', 'Unknown');

INSERT INTO race_dict (race_flag, race_name) VALUES
    ('ASIAN', 'Asian'), ('BLACK', 'Black'), ('CAUCASIAN', 'Caucasian'), ('HISPANIC', 'Hispanic'),
    ('INDIAN', 'Indian'), ('MONGOLIAN', 'Mongolian'), ('MALAY', 'Malay'), ('AMERINDIAN', 'Amerindian'),
    ('PACIFIC', 'Pacific'), ('CHINESE', 'Chinese'), ('ORIENTAL', 'Oriental'), ('OTHER', 'Other'),
    ('ESKIMO', 'Eskimo'), ('HAWAIIAN', 'Hawaiian'), ('UNSPECIFIED', 'Unspecified'), ('UNKNOWN', 'Unknown');

INSERT INTO age_unit_dict (unit_code, age_unit_name, is_default) VALUES
    ('Y', 'Y', '1'), ('M', 'M', '0'), ('W', 'W', '0'), ('D', 'D', '0');

INSERT INTO body_height_unit_dict (unit_code, body_height_unit_name, is_default) VALUES
    ('cm', 'cm', '1'), ('inch', 'inch', '0');

INSERT INTO body_weight_unit_dict (unit_code, body_weight_unit_name, is_default) VALUES
    ('kg', 'kg', '1'), ('pound', 'pound', '0');

INSERT INTO pressure_unit_dict (unit_code, pressure_unit_name, is_default) VALUES
    ('mmHg', 'mmHg', '1'), ('kPa', 'kPa', '0');

INSERT INTO currency_unit_dict (unit_code, currency_unit_name, is_default) VALUES
    ('RMB', 'RMB', '1');

INSERT INTO severity_dict (severity_code, severity_name) VALUES
    ('NORMAL', 'Normal'), ('POSTIVE', 'Positive'), ('POSTIVEDUBIOUS', 'Doubtful positive'),
    ('POSTIVECRITICAL', 'Critical positive'), ('UNKNOWN', 'Unknown');

-- The first source is the inpatient one (UcExamine labels the ID by it).
INSERT INTO patient_source_dict (patient_source_code, patient_source_name) VALUES
    ('1', 'Inpatient'), ('2', 'Outpatient'), ('3', 'Physical examination'), ('4', 'Emergency');

INSERT INTO exam_result_status_dict (exam_result_status_code, exam_result_status_name) VALUES
    ('0', 'Appointed'), ('1', 'Registered'), ('2', 'Examined'), ('3', 'Diagnosed'),
    ('4', 'Cancelled'), ('5', 'Diagnosing');

-- Routine first: the forms bind the list by serial_no and preselect its first row.
INSERT INTO exam_priority_dict (priority_code, priority_name) VALUES
    ('R', 'Routine'), ('E', 'Emergency');

INSERT INTO call_status_dict (call_code, call_name) VALUES
    ('WAITING', 'Waiting');

INSERT INTO consultation_status_dict (consultation_code, consultation_name) VALUES
    ('CONSULTING', 'Consulting'), ('CONSULTED', 'Consulted');

INSERT INTO print_status_dict (print_code, print_name) VALUES
    ('PRINTED', 'Printed'), ('UNPRINTED', 'Not printed');

INSERT INTO upload_status_dict (upload_code, upload_name) VALUES
    ('UPLOADED', 'Uploaded'), ('UNUPLOADED', 'Not uploaded');

INSERT INTO export_status_dict (export_code, export_name) VALUES
    ('EXPORTED', 'Exported'), ('UNEXPORTED', 'Not exported');

INSERT INTO filedelivery_status_dict (filedelivery_code, filedelivery_name) VALUES
    ('DELIVERIED', 'Delivered'), ('UNDELIVERIED', 'Not delivered');

-- The case library's categories: serial_no 1-6 are the codes that FormCollectType names (6 = other,
-- with a name of its own); the names typed in for "other" follow.
INSERT INTO collection_type_dict (type_name) VALUES
    ('Normal ECG'), ('Arrhythmia'), ('Conduction block'), ('Myocardial infarction'), ('Normal ECG'), ('Other');

-- The settings only update these rows.
INSERT INTO custom_title (custom_title_code, custom_title_name) VALUES
    ('1', 'Custom 1'), ('2', 'Custom 2');

INSERT INTO reportformat_info (reportformat) VALUES (0);

-- The exam class and item that registration uses by default, in the one department, with the
-- device that PC ECG.xml names.
INSERT INTO exam_class_dict (exam_class_code, exam_class_name, is_valid, item_status) VALUES
    ('1', 'ECG', 1, 1);

INSERT INTO exam_item_dict (exam_item_code, exam_item_name, is_valid, item_status, exam_item_fee, currency_unit) VALUES
    ('1', 'Resting ECG', 1, 1, 0, 'RMB');

INSERT INTO exam_class_item_dict (exam_class_code, exam_item_code) VALUES ('1', '1');

-- The other classes and items that the registration forms, the DICOM worklist and AutoMatch's
-- data modes store (exercise ECG 2/6, Holter 3/7, 12, 13), named after the program's own texts.
INSERT INTO exam_class_dict (exam_class_code, exam_class_name, is_valid, item_status) VALUES
    ('2', 'Exercise ECG', 1, 1), ('3', 'Holter ECG', 1, 1);

INSERT INTO exam_item_dict (exam_item_code, exam_item_name, is_valid, item_status, exam_item_fee, currency_unit) VALUES
    ('2', 'Resting ECG 15-lead', 1, 1, 0, 'RMB'), ('3', 'Rhythm ECG', 1, 1, 0, 'RMB'),
    ('4', 'HRV', 1, 1, 0, 'RMB'), ('5', 'VECG/SAECG', 1, 1, 0, 'RMB'),
    ('6', 'Exercise ECG', 1, 1, 0, 'RMB'), ('7', 'Holter ECG', 1, 1, 0, 'RMB'),
    ('8', 'Resting ECG 9-lead', 1, 1, 0, 'RMB'), ('9', 'Resting ECG 16-lead', 1, 1, 0, 'RMB'),
    ('10', 'Drug test', 1, 1, 0, 'RMB'), ('11', 'Resting ECG 18-lead', 1, 1, 0, 'RMB'),
    ('12', 'Holter ECG 3-lead', 1, 1, 0, 'RMB'), ('13', 'Holter ECG 12-lead', 1, 1, 0, 'RMB');

INSERT INTO exam_class_item_dict (exam_class_code, exam_item_code) VALUES
    ('1', '2'), ('1', '3'), ('1', '4'), ('1', '5'), ('2', '6'), ('3', '7'),
    ('1', '8'), ('1', '9'), ('1', '10'), ('1', '11'), ('3', '12'), ('3', '13');

INSERT INTO dept_dict (dept_code, dept_name, phone_number, outp_or_inp, dept_level, is_valid, item_status) VALUES
    ('1', 'ECG Department', '', '', '1', 1, 1);

INSERT INTO dept_exam_item_dict (dept_code, exam_class_code, exam_item_code) VALUES ('1', '1', '1');

INSERT INTO ecg_devices_dict (device_id, device_name, device_ip, device_modle, dept_code, device_status, item_status, memo) VALUES
    ('1', 'ECG', '', '', '1', 1, 1, '');

-- Recordings are kept on this machine; current_media names the media in use.
INSERT INTO media_dict (id, media_name, media_type, host_name, port, user_name, user_pwd, current_media) VALUES
    (1, 'Local', 'Local', '', '', '', '', '1');

-- Rights: right_id is the RightDetail value of IXSANIX.Core.Data; class 3 holds the diagnosis
-- levels (7, 19, 20).
INSERT INTO right_class (class_id, class_name, description, is_valid, serial_no) VALUES
    (1, 'Registration', '', 1, 1),
    (2, 'Examination', '', 1, 2),
    (3, 'Diagnosis', '', 1, 3),
    (4, 'Search and statistics', '', 1, 4),
    (5, 'Exam data', '', 1, 5),
    (6, 'System', '', 1, 6);

INSERT INTO right_detail (right_id, right_name, class_id, is_valid, description, serial_no) VALUES
    (1, 'Register', 1, 1, '', 1),
    (2, 'System settings', 6, 1, '', 2),
    (3, 'Statistics', 4, 1, '', 3),
    (4, 'Examine', 2, 1, '', 4),
    (5, 'Scientific statistics', 4, 1, '', 5),
    (6, 'Search list', 4, 1, '', 6),
    (7, 'Junior diagnosis', 3, 1, '', 7),
    (8, 'Register list', 1, 1, '', 8),
    (9, 'Consultation list', 4, 1, '', 9),
    (10, 'Delete exam data', 5, 1, '', 10),
    (11, 'Modify exam information', 5, 1, '', 11),
    (12, 'Delete', 5, 1, '', 12),
    (13, 'Print receipt', 1, 1, '', 13),
    (14, 'Print report', 4, 1, '', 14),
    (15, 'Export exams', 4, 1, '', 15),
    (16, 'Data import', 2, 1, '', 16),
    (17, 'View diagnosis', 4, 1, '', 17),
    (18, 'Upload to FTP', 4, 1, '', 18),
    (19, 'Intermediate diagnosis', 3, 1, '', 19),
    (20, 'Senior diagnosis', 3, 1, '', 20);

-- Roles 1 and 2 are given to technicians and physicians typed in at registration; the user
-- dialog of the Local edition offers 8 and 9 and adds 10 to every user it creates.
INSERT INTO role_class (class_id, class_name, description, is_valid) VALUES
    (1, 'Technician', '', 1),
    (2, 'Physician', '', 1),
    (8, 'Senior physician', '', 1),
    (9, 'Administrator', '', 1),
    (10, 'User', '', 1);

SELECT setval('role_class_class_id_seq', 10);

INSERT INTO right_of_role (role_class_id, right_id, dept_code)
SELECT r.role_class_id, r.right_id, '1'
  FROM (VALUES
    (1, 1), (1, 4), (1, 6), (1, 8), (1, 13), (1, 14), (1, 17),
    (2, 6), (2, 7), (2, 9), (2, 14), (2, 15), (2, 17), (2, 18),
    (8, 6), (8, 7), (8, 9), (8, 14), (8, 15), (8, 17), (8, 18), (8, 19), (8, 20),
    (9, 2), (9, 3), (9, 5), (9, 10), (9, 11), (9, 12), (9, 16),
    (10, 1), (10, 3), (10, 4), (10, 5), (10, 6), (10, 8), (10, 13), (10, 14), (10, 15), (10, 17)
  ) AS r (role_class_id, right_id);

-- Passwords are stored as the login compares them: the upper-case hex MD5 of the UTF-8 text
-- (TextBoxCrypto.TextEncrypt). ECG/ECG is the automatic login of Program.cs; admin/admin is
-- the administrator.
INSERT INTO users (user_id, user_pwd, user_name, user_dept, user_status, create_date) VALUES
    ('ECG', '0CB215F8BCDEA3A2330EA2146EE3C9F9', 'ECG', '1', '0', now()),
    ('admin', '21232F297A57A5A743894A0E4A801FC3', 'admin', '1', '0', now());

INSERT INTO role_of_user (user_id, class_id) VALUES
    ('ECG', 8), ('ECG', 9), ('ECG', 10),
    ('admin', 8), ('admin', 9), ('admin', 10);

INSERT INTO version_info (version, memo) VALUES ('1.0', 'IXSANIX database');
