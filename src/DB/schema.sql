-- The program's database: run once when SqLiteExt creates the file. Columns follow the models in
-- Sunny/UI/Demo/Models; a DATETIME column is read back as DateTime.
CREATE TABLE RecordGroup (
    GroupID INTEGER, DeviceType TEXT, DeviceNo TEXT, CreateTime DATETIME, SensorType INTEGER,
    CollectionType INTEGER, StartUpMode INTEGER, ShutDownMode INTEGER, RecordInterval INTEGER,
    StartUpDelayed INTEGER, RepeatStartUp INTEGER, TimeZone INTEGER, TripDes TEXT,
    TemperatureUnit INTEGER, StartTime DATETIME, EndTime DATETIME, RecordCount INTEGER,
    RecordPeriods REAL, DateTimeFormat INTEGER, SecondEnable INTEGER, UsageCounter INTEGER,
    Mark TEXT, DocumentMode INTEGER, MaxTemperature REAL, MinTemperature REAL,
    AvgTemperature REAL, AvgKinticTemperature REAL, MaxHumidity REAL, MinHumidity REAL,
    AvgHumidity REAL, MaxTempIsNormal INTEGER, MinTempIsNormal INTEGER, AvgTempIsNormal INTEGER,
    AvgKTempIsNormal INTEGER, MaxHumiIsNormal INTEGER, MinHumiIsNormal INTEGER,
    AvgHumiIsNormal INTEGER, TempFirstOverLimit INTEGER, HumiFirstOverLimit INTEGER,
    IsAlarm INTEGER, Password TEXT);
CREATE TABLE AlarmConfig (
    GroupID INTEGER, [Index] INTEGER, IsHeighAlarm INTEGER, RecordType INTEGER,
    ThresholdValue INTEGER, AlarmType INTEGER, AlarmDelay INTEGER, OverLimitDuration INTEGER,
    OverLimitTimes INTEGER, AlarmStatus INTEGER);
CREATE TABLE RecordSaveModel (GroupID INTEGER, Records TEXT);
-- ID is numbered by the database; LogTime is the time of the insert when the writer leaves it empty.
CREATE TABLE Log (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    LogTime TEXT DEFAULT (strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime')),
    UserID TEXT, Operate TEXT, Detail TEXT, Level INTEGER);
CREATE TABLE UserOpeate (id INTEGER, language TEXT, type TEXT, detail TEXT);
CREATE TABLE OperateType (name TEXT, language TEXT);
CREATE TABLE [User] (ID TEXT PRIMARY KEY, Name TEXT, Password TEXT, IsAdmin INTEGER);
CREATE TABLE UserAuthority (UserID TEXT, AuthorityCode INTEGER);
CREATE TABLE SignLog (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, GroupID INTEGER, UserID TEXT, Name TEXT,
    Endorsement TEXT, AddTime DATETIME);
CREATE TABLE SoftwareSetting (Name TEXT PRIMARY KEY, Value TEXT);

-- FDA mode is off until a user sets FDASwitch to "1"; FirstStartup is when this file was made.
INSERT INTO SoftwareSetting (Name, Value) VALUES ('FDASwitch', '0');
INSERT INTO SoftwareSetting (Name, Value) VALUES ('FirstStartup', strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime'));

-- Audit operations by id (SType/OperateLogType.cs) and language. In the details, [用户名] takes the
-- user ID (LogHelper.AddAUserLog), {dmodel}/{dno} the logger's model and number, {userid} and
-- {type} the exporting user and the report type (Export.AddALog).
INSERT INTO UserOpeate (id, language, type, detail) VALUES
(1, 'zh-CN', '用户登录', '用户[用户名]登录'),
(2, 'zh-CN', '用户退出', '用户[用户名]退出'),
(3, 'zh-CN', '密码错误', '用户[用户名]登录密码错误'),
(4, 'zh-CN', '连接设备', '连接设备{dmodel}，编号{dno}'),
(5, 'zh-CN', '下载数据', '从设备{dmodel}下载数据'),
(6, 'zh-CN', '保存数据', '设备{dmodel}的数据已下载并保存'),
(21, 'zh-CN', '电子签名', '用户[用户名]签名'),
(22, 'zh-CN', '导出报告', '用户{userid}导出{type}报告'),
(23, 'zh-CN', '配置设备', '配置设备{dmodel}，编号{dno}'),
(24, 'zh-CN', '停止设备', '停止设备{dmodel}，编号{dno}'),
(25, 'zh-CN', '导出配置', '导出设备{dmodel}（编号{dno}）的配置'),
(26, 'zh-CN', '导入配置', '导入配置到设备{dmodel}（编号{dno}）'),
(27, 'zh-CN', '删除数据', '删除记录数据'),
(30, 'zh-CN', '签名密码错误', '用户[用户名]签名密码错误'),
(1, 'en-US', 'User login', 'User [用户名] logged in'),
(2, 'en-US', 'User logout', 'User [用户名] logged out'),
(3, 'en-US', 'Password error', 'Wrong login password for user [用户名]'),
(4, 'en-US', 'Device connected', 'Connected logger {dmodel}, No. {dno}'),
(5, 'en-US', 'Download data', 'Downloading data from logger {dmodel}'),
(6, 'en-US', 'Data saved', 'Data of logger {dmodel} downloaded and saved'),
(21, 'en-US', 'E-signature', 'User [用户名] signed'),
(22, 'en-US', 'Export report', 'User {userid} exported a {type} report'),
(23, 'en-US', 'Configure device', 'Configured logger {dmodel}, No. {dno}'),
(24, 'en-US', 'Stop device', 'Stopped logger {dmodel}, No. {dno}'),
(25, 'en-US', 'Export settings', 'Exported the settings of logger {dmodel}, No. {dno}'),
(26, 'en-US', 'Import settings', 'Imported settings into logger {dmodel}, No. {dno}'),
(27, 'en-US', 'Delete data', 'Deleted recorded data'),
(30, 'en-US', 'Signature password error', 'Wrong signature password for user [用户名]'),
(1, 'ru_RU', 'Вход пользователя', 'Пользователь [用户名] вошёл в систему'),
(2, 'ru_RU', 'Выход пользователя', 'Пользователь [用户名] вышел из системы'),
(3, 'ru_RU', 'Неверный пароль', 'Неверный пароль входа пользователя [用户名]'),
(4, 'ru_RU', 'Подключение устройства', 'Подключён регистратор {dmodel}, № {dno}'),
(5, 'ru_RU', 'Загрузка данных', 'Загрузка данных с регистратора {dmodel}'),
(6, 'ru_RU', 'Данные сохранены', 'Данные регистратора {dmodel} загружены и сохранены'),
(21, 'ru_RU', 'Электронная подпись', 'Пользователь [用户名] подписал'),
(22, 'ru_RU', 'Экспорт отчёта', 'Пользователь {userid} экспортировал отчёт {type}'),
(23, 'ru_RU', 'Настройка устройства', 'Настроен регистратор {dmodel}, № {dno}'),
(24, 'ru_RU', 'Остановка устройства', 'Остановлен регистратор {dmodel}, № {dno}'),
(25, 'ru_RU', 'Экспорт настроек', 'Экспортированы настройки регистратора {dmodel}, № {dno}'),
(26, 'ru_RU', 'Импорт настроек', 'Импортированы настройки в регистратор {dmodel}, № {dno}'),
(27, 'ru_RU', 'Удаление данных', 'Удалены записанные данные'),
(30, 'ru_RU', 'Неверный пароль подписи', 'Неверный пароль подписи пользователя [用户名]'),
(1, 'es_ES', 'Inicio de sesión', 'El usuario [用户名] inició sesión'),
(2, 'es_ES', 'Cierre de sesión', 'El usuario [用户名] cerró sesión'),
(3, 'es_ES', 'Contraseña incorrecta', 'Contraseña de inicio incorrecta del usuario [用户名]'),
(4, 'es_ES', 'Dispositivo conectado', 'Registrador {dmodel} conectado, n.º {dno}'),
(5, 'es_ES', 'Descarga de datos', 'Descargando datos del registrador {dmodel}'),
(6, 'es_ES', 'Datos guardados', 'Datos del registrador {dmodel} descargados y guardados'),
(21, 'es_ES', 'Firma electrónica', 'El usuario [用户名] firmó'),
(22, 'es_ES', 'Exportar informe', 'El usuario {userid} exportó un informe {type}'),
(23, 'es_ES', 'Configurar dispositivo', 'Registrador {dmodel} configurado, n.º {dno}'),
(24, 'es_ES', 'Detener dispositivo', 'Registrador {dmodel} detenido, n.º {dno}'),
(25, 'es_ES', 'Exportar configuración', 'Configuración del registrador {dmodel} exportada, n.º {dno}'),
(26, 'es_ES', 'Importar configuración', 'Configuración importada al registrador {dmodel}, n.º {dno}'),
(27, 'es_ES', 'Eliminar datos', 'Datos registrados eliminados'),
(30, 'es_ES', 'Contraseña de firma incorrecta', 'Contraseña de firma incorrecta del usuario [用户名]');

-- The Audit page's operation filter: one name per operation type and language.
INSERT INTO OperateType (name, language) SELECT type, language FROM UserOpeate ORDER BY language, id;
