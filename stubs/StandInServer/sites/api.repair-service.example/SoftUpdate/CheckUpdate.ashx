StandInServer: api.repair-service.example/SoftUpdate/CheckUpdate.ashx reached (stand-in page; the real reply is unknown)
