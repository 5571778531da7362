-- Tables of the time-tracking database, with just the columns that CreateData's statements use.
create table employee (id serial primary key, first_name text, last_name text, initials text, email text, active boolean, trainee boolean, temporary boolean, ignore_worktime_stats boolean, staff_number text, worktime_calc_scheme text, refreshing_stamps boolean);
create table department (id serial primary key, name text, priority integer, parent_id integer, company_location_id integer);
create table employee_department_mapping ("primary" boolean, employee_id integer, department_id integer);
create table time_scheme (id serial primary key, name text, use_solid_time boolean, updated_at timestamp, updated_by integer, created_at timestamp, created_by integer);
create table time_scheme_day (id serial primary key, time_scheme_id integer, weekday integer, "start" time, "end" time, worktime integer);
create table time_scheme_day_break (time_scheme_day_id integer, "start" time, "end" time);
create table time_scheme_day_threshold (time_scheme_day_id integer, after_time integer, break_duration integer, insert_before boolean);
create table worktime (employee_id integer, time_scheme_id integer, "from" date, time_relevant boolean);
create table stamp_device (id serial primary key, name text);
create table stamp_type (id serial primary key, name text);
create table stamp_type_device_mapping (stamp_type_id integer, stamp_device_id integer);
create table employee_stamp_device_mapping (employee_id integer, stamp_device_id integer);
create table employee_auth (employee_id integer, type text, updated_at timestamp, updated_by integer, created_at timestamp, created_by integer, data_identifier text);
create table employee_worktime_account_processed (employee_id integer);
create table stamp_processed (employee_id integer);
create table stamp (employee_id integer);
-- Rows that the demo data expects to exist already.
insert into stamp_device (name) values ('Desktop App');
insert into stamp_type (name) values ('Kommen'), ('Pause'), ('Gehen');
