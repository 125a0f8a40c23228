<?php
// Stand-in for the HTTP SQL gateway that the handheld apps reach at settingMgr.httpPath.
// Run with PHP's built-in server: php -S 127.0.0.1:8088 stubs/gateway/index.php
// It takes a POST with the form fields `mode` and `query`, runs the query as it is on MariaDB
// (mysqli) and answers in plain UTF-8 text:
//   select  every field followed by '|', every row by ';' ("3|Incourt|;4|Dinant|;"), NULL as ""
//   header  the same, with the column names as the first row
//   xml     <rows><row><Column>value</Column>...</row>...</rows>
//   exec    the number of affected rows
//   insert  the id of the inserted row
// An SQL error gives "ERROR <number>: <server message>".
// Connection from the environment: GW_DB_SOCKET, GW_DB_NAME, GW_DB_USER, GW_DB_PASSWORD.

mysqli_report(MYSQLI_REPORT_OFF);
header('Content-Type: text/plain; charset=utf-8');

$mode = $_POST['mode'] ?? '';
$query = $_POST['query'] ?? '';
if (!in_array($mode, ['select', 'header', 'xml', 'exec', 'insert'], true)) {
    exit('ERROR unknown mode: ' . $mode);
}

$db = @new mysqli('localhost', getenv('GW_DB_USER') ?: 'root', getenv('GW_DB_PASSWORD') ?: '',
    getenv('GW_DB_NAME') ?: 'commonres', 0, getenv('GW_DB_SOCKET') ?: __DIR__ . '/../../.run/mysqld.sock');
if ($db->connect_errno) {
    exit('ERROR ' . $db->connect_errno . ': ' . $db->connect_error);
}
$db->set_charset('utf8mb4');
$db->query("SET SESSION sql_mode = ''");

$result = $db->query($query);
if ($result === false) {
    exit('ERROR ' . $db->errno . ': ' . $db->error);
}

if ($mode === 'exec') {
    exit((string)$db->affected_rows);
}
if ($mode === 'insert') {
    exit((string)$db->insert_id);
}
if ($result === true) {
    // A statement without a result set: no rows.
    exit($mode === 'xml' ? '<rows></rows>' : '');
}

$names = array_map(fn($f) => $f->name, $result->fetch_fields());
$out = '';
if ($mode === 'header') {
    $out .= implode('|', $names) . '|;';
}
while ($row = $result->fetch_row()) {
    if ($mode === 'xml') {
        $out .= '<row>';
        foreach ($row as $i => $value) {
            $out .= '<' . $names[$i] . '>' . htmlspecialchars($value ?? '', ENT_XML1 | ENT_QUOTES, 'UTF-8') . '</' . $names[$i] . '>';
        }
        $out .= '</row>';
    } else {
        foreach ($row as $value) {
            $out .= ($value ?? '') . '|';
        }
        $out .= ';';
    }
}
echo $mode === 'xml' ? '<rows>' . $out . '</rows>' : $out;
