StandInServer: data.repair-service.example:8099/ServerProgram/BusinessDirectory/testConn.php reached (stand-in page; the real reply is unknown)
