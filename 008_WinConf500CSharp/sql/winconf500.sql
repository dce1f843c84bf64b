-- Таблицы чтения удаленной АТС через базу данных (WinConf500 и диал-сервер, stubs/DialRelay).
-- dial (options.mytable) - таблица диал-сервера: строка с caller 'dial_ADMIN' перечисляет в data
-- его линии, каждую с пробелом после имени ("dial_COM1_1 "); ответы сервера - строки, где caller -
-- линия, data - "RdTable XXXX YYYY <байты таблицы в hex>", data_len - число байт.
-- dialog_conf - запросы программы: caller - линия, data - "RdTable XXXX YYYY" (пара кодов таблицы
-- АТС в hex), data_len = 0 (запрос чтения данных не несет). Сервер удаляет запрос, ответив на него.
CREATE TABLE IF NOT EXISTS dial (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    caller VARCHAR(64) NOT NULL,
    data MEDIUMTEXT NOT NULL,
    data_len INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS dialog_conf (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    caller VARCHAR(64) NOT NULL,
    data MEDIUMTEXT NOT NULL,
    data_len INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;
