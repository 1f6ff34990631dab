-- Seed data of the stand-in WMS server: the tables and columns that the client reads.
create table t_organization (id integer primary key, name text);
create table t_user (id integer primary key, account text, password text, name text, organization_id integer,
                     phone text, email text);
create table t_role (id integer primary key, name text, permission text);
create table t_user_role (user_id integer, role_id integer);
create table t_depot (id integer primary key, name text);
create table t_warehouse (id integer primary key, name text);
create table t_express_model (id integer primary key, code text, name text, depot_code text, service_type_id integer,
                              tracking_network text, price_list_id integer, published integer, position integer,
                              status integer, memo text, create_user text, create_date text, modify_user text,
                              modify_date text, type integer);

insert into t_organization values (1, '深圳总部'), (2, '广州分部');

-- admin/admin123 reaches every menu group; kefu/kefu123 only customer service; guest/guest123 has no role.
insert into t_user values
  (1, 'admin', 'admin123', '管理员', 1, '13800000001', 'admin@example.com'),
  (2, 'kefu', 'kefu123', '客服小王', 2, '13800000002', 'kefu@example.com'),
  (3, 'guest', 'guest123', '访客', 2, null, null);

insert into t_role values
  (1, '操作员', 'W_Syncretism,W_Subcontract'),
  (2, '客服', 'W_OutOrder,W_PickingList,W_SkuUnlock,W_SignInOrder,W_ReturnManagement,W_ClientManage'),
  (3, '系统管理员', 'W_ReportContent,W_ReportSettings,W_ReportDictionarySetting,W_Organization,W_User,W_SystemTool,W_Role,W_SystemSetting');

insert into t_user_role values (1, 1), (1, 2), (1, 3), (2, 2);

insert into t_depot values (1, '深圳仓'), (2, '广州仓');

insert into t_warehouse values (11, '深圳一号库'), (12, '广州二号库');

insert into t_express_model values
  (1, 'EMS', '国际邮政', 'SZ', 1, 'EMS', 1, 1, 1, 1, null, 'admin', '2026-01-01 00:00:00', null, null, 2),
  (2, 'DHL', 'DHL快递', 'SZ', 1, 'DHL', 1, 1, 2, 1, null, 'admin', '2026-01-01 00:00:00', null, null, 2),
  (3, 'AIR', '空运头程', 'GZ', 2, null, 2, 1, 1, 1, '头程', 'admin', '2026-01-01 00:00:00', null, null, 1);
