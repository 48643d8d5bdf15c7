#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
namespace Alrinia.Common.Service.Renlanix.Protocol.Protobuf {
  /// <summary>
  ///  Moegliche Einheit eines Dataobjects
  /// </summary>
  public enum E_DO_UNIT {
    /// <summary>
    /// Zero is the proto3 default, so a unit that was never set, or was sent as zero, reads back as
    /// DoUnitUndef and should be treated as no unit rather than a real one. Only the number goes on
    /// the wire, so these values must match the device and must not be renumbered or reused.
    /// </summary>
    [pbr::OriginalName("DO_UNIT_UNDEF")] DoUnitUndef = 0,
    /// <summary>
    ///  Prozent
    /// </summary>
    [pbr::OriginalName("DO_UNIT_PERCENT")] DoUnitPercent = 1,
    /// <summary>
    ///  Sekunde
    /// </summary>
    [pbr::OriginalName("DO_UNIT_SECOND")] DoUnitSecond = 2,
    /// <summary>
    ///  mA
    /// </summary>
    [pbr::OriginalName("DO_UNIT_MILLIAMPERE")] DoUnitMilliampere = 3,
    /// <summary>
    ///  A
    /// </summary>
    [pbr::OriginalName("DO_UNIT_AMPERE")] DoUnitAmpere = 4,
    /// <summary>
    ///  mV
    /// </summary>
    [pbr::OriginalName("DO_UNIT_MILLIVOLTS")] DoUnitMillivolts = 5,
    /// <summary>
    ///  V
    /// </summary>
    [pbr::OriginalName("DO_UNIT_VOLTS")] DoUnitVolts = 6,
    /// <summary>
    ///  Newton Meter
    /// </summary>
    [pbr::OriginalName("DO_UNIT_NM")] DoUnitNm = 7,
    /// <summary>
    ///  [lbf/ft]
    /// </summary>
    [pbr::OriginalName("DO_UNIT_LBSFT")] DoUnitLbsft = 8,
    /// <summary>
    ///  Grad Celsius
    /// </summary>
    [pbr::OriginalName("DO_UNIT_CELSIUS")] DoUnitCelsius = 9,
    /// <summary>
    ///  Grad Fahrenheit
    /// </summary>
    [pbr::OriginalName("DO_UNIT_FAHRENHEIT")] DoUnitFahrenheit = 10,
    /// <summary>
    ///  1e-3
    /// </summary>
    [pbr::OriginalName("DO_UNIT_THOUSANDTH")] DoUnitThousandth = 11,
    /// <summary>
    ///  Minuten
    /// </summary>
    [pbr::OriginalName("DO_UNIT_MINUTE")] DoUnitMinute = 12,
    /// <summary>
    ///  Millisekunde
    /// </summary>
    [pbr::OriginalName("DO_UNIT_MILLISECOND")] DoUnitMillisecond = 13,
    /// <summary>
    ///  Stunden
    /// </summary>
    [pbr::OriginalName("DO_UNIT_HOUR")] DoUnitHour = 14,
    /// <summary>
    ///  Druck in Bar
    /// </summary>
    [pbr::OriginalName("DO_UNIT_BAR")] DoUnitBar = 15,
    /// <summary>
    ///  Winkel in Grad
    /// </summary>
    [pbr::OriginalName("DO_UNIT_DEGREE")] DoUnitDegree = 16,
    /// <summary>
    ///  Motordrehzahl
    /// </summary>
    [pbr::OriginalName("DO_UNIT_RPM")] DoUnitRpm = 17,
    /// <summary>
    ///  Tage
    /// </summary>
    [pbr::OriginalName("DO_UNIT_DAY")] DoUnitDay = 18,
    /// <summary>
    ///  Newton pro kg
    /// </summary>
    [pbr::OriginalName("DO_UNIT_GRAVITY")] DoUnitGravity = 19,
    /// <summary>
    ///  KB
    /// </summary>
    [pbr::OriginalName("DO_UNIT_KILOBYTE")] DoUnitKilobyte = 20,
    /// <summary>
    ///  Hz
    /// </summary>
    [pbr::OriginalName("DO_UNIT_HERTZ")] DoUnitHertz = 21,
    /// <summary>
    ///  Ohm
    /// </summary>
    [pbr::OriginalName("DO_UNIT_OHM")] DoUnitOhm = 22,
    /// <summary>
    ///  Watt
    /// </summary>
    [pbr::OriginalName("DO_UNIT_WATT")] DoUnitWatt = 23,
    /// <summary>
    /// This entry has no summary and sits one past the last unit, DoUnitWatt = 23. The real units
    /// therefore run from 1 to 23, and a test such as unit &gt; DoUnitUndef &amp;&amp; unit &lt;
    /// DoUnitMax accepts exactly them. A new unit must take a number below this entry, or this
    /// value must be raised with it; otherwise such a bound leaves the new unit out. Proto3 enums
    /// are open, so a number beyond this list coming from the device is kept as its raw value in
    /// the enum field rather than failing to parse. A switch over this type therefore needs a
    /// default branch.
    /// </summary>
    [pbr::OriginalName("DO_UNIT_MAX")] DoUnitMax = 24,
  }

  /// <summary>
  ///  Ergebnis der Anforderung von der Applikationsschicht
  /// </summary>
  public enum E_REQ_RESULT {
    /// <summary>
    ///  Daten OK
    /// </summary>
    [pbr::OriginalName("REQ_DO_OK")] ReqDoOk = 0,
    /// <summary>
    ///  lesen oder schreiben nicht moeglich
    /// </summary>
    [pbr::OriginalName("REQ_DO_ERR_RIGHTS")] ReqDoErrRights = 1,
    /// <summary>
    ///  Wert außerhalb Limits
    /// </summary>
    [pbr::OriginalName("REQ_DO_ERR_RANGE")] ReqDoErrRange = 2,
    /// <summary>
    ///  nicht verfuegbar
    /// </summary>
    [pbr::OriginalName("REQ_DO_ERR_UNDEF")] ReqDoErrUndef = 3,
    /// <summary>
    ///  Antwort wird nachgereicht
    /// </summary>
    [pbr::OriginalName("REQ_ACCEPTED")] ReqAccepted = 170,
    /// <summary>
    ///  Ausführung fehlgeschlagen
    /// </summary>
    [pbr::OriginalName("REQ_TIMEOUT")] ReqTimeout = 187,
    /// <summary>
    ///  Anforderung abgelehnt (kein Internal-Error)
    /// </summary>
    [pbr::OriginalName("REQ_DECLINED")] ReqDeclined = 221,
    /// <summary>
    ///  keine gueltige Anforderung
    /// </summary>
    [pbr::OriginalName("REQ_INVALID")] ReqInvalid = 250,
    /// <summary>
    ///  Anforderung zur Zeit blockiert
    /// </summary>
    [pbr::OriginalName("REQ_LOCKED")] ReqLocked = 251,
    /// <summary>
    ///  Service-Schnittstelle im remote-Modus : Remote-Modus ist aktiv
    /// </summary>
    [pbr::OriginalName("REQ_SS_REMOTE")] ReqSsRemote = 252,
    /// <summary>
    ///  Benutzerlevel : nicht ausreichend
    /// </summary>
    [pbr::OriginalName("REQ_WRONG_LEVEL")] ReqWrongLevel = 253,
    /// <summary>
    ///  nicht verfuegbar (kommt derzeit so nicht vor)
    /// </summary>
    [pbr::OriginalName("REQ_NOT_SUPPORTED")] ReqNotSupported = 254,
    /// <summary>
    ///  fehlerhafte XML-Dateigroesse 
    /// </summary>
    [pbr::OriginalName("REQ_WRONG_SIZE")] ReqWrongSize = 255,
  }

  /// <summary>
  ///  Resultiercode von einem FTP-Vorgang
  /// </summary>
  public enum E_FTP_STATUSCODE {
    /// <summary>
    ///  Alles ok
    /// </summary>
    [pbr::OriginalName("FTP_STATUSCODE_OK")] FtpStatuscodeOk = 0,
    /// <summary>
    ///  Fehler bei Speicherallokation
    /// </summary>
    [pbr::OriginalName("FTP_STATUSCODE_EMALLOC")] FtpStatuscodeEmalloc = 1,
    /// <summary>
    ///  Fehler von I/O-Funktionen von stdout
    /// </summary>
    [pbr::OriginalName("FTP_STATUSCODE_EFILESYS")] FtpStatuscodeEfilesys = 2,
    /// <summary>
    ///  File nicht gefunden
    /// </summary>
    [pbr::OriginalName("FTP_STATUSCODE_ENOTFOUND")] FtpStatuscodeEnotfound = 3,
    /// <summary>
    ///  Requestfehler
    /// </summary>
    [pbr::OriginalName("FTP_STATUSCODE_DECLINED")] FtpStatuscodeDeclined = 4,
    /// <summary>
    ///  Datenverbindung wurde unterbrochen
    /// </summary>
    [pbr::OriginalName("FTP_STATUSCODE_DATALOST")] FtpStatuscodeDatalost = 5,
  }

  /// <summary>
  ///  Userlevel - Ergebnis des Loginversuchs über die Applikationsschnittstelle des Antriebs
  /// </summary>
  public enum E_USER_LEVEL {
    /// <summary>
    ///  kein Userlevel vorhanden
    /// </summary>
    [pbr::OriginalName("UL_NONE")] UlNone = 0,
    /// <summary>
    ///  UL_OBSERVER = 1               ///< Userlevel 1
    /// </summary>
    [pbr::OriginalName("UL_OBSERVER")] UlObserver = 1,
    /// <summary>
    ///  UL_OPERATOR = 2               ///< Userlevel 2
    /// </summary>
    [pbr::OriginalName("UL_OPERATOR")] UlOperator = 2,
    /// <summary>
    ///  UL_MAINTENANCE = 3            ///< Userlevel 3
    /// </summary>
    [pbr::OriginalName("UL_MAINTENANCE")] UlMaintenance = 3,
    /// <summary>
    ///  UL_SPECIALIST = 4             ///< Userlevel 4
    /// </summary>
    [pbr::OriginalName("UL_SPECIALIST")] UlSpecialist = 4,
    /// <summary>
    ///  UL_SERVICE = 5                ///< Userlevel 5
    /// </summary>
    [pbr::OriginalName("UL_SERVICE")] UlService = 5,
    /// <summary>
    ///  UL_MANUFACTURER = 6           ///< Userlevel 6
    /// </summary>
    [pbr::OriginalName("UL_MANUFACTURER")] UlManufacturer = 6,
  }

  #endregion

}

#endregion Designer generated code
