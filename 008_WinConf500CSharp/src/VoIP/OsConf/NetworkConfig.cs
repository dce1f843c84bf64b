using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WinConf500_CSharp.VoIP.OsConf
{
  public class NetworkConfig
  {
    public static class FileConst
    {
      public const string NETWORK_TYPE_GR = "nwtype"; // Тип файла эзернет-интерфейса (DHCP или Static)
      public const string IP_ADDR_GR = "ip";
      public const string MASK_GR = "mask";
      public const string GATEWAY_GR = "gateway";
      public const string DNS_GR = "dns";
      public const string MAC_ADDR_GR = "mac";
    }

    public NetworkConfig()
    {
      _type = NetworkType.DHCP; //..По-умолчанию устанавливает тип настройки - DHCP
      _ipAddress = new IPAddress(0);
      _mask = new IPAddress(0);
      _staticRouting = new List<Route>();
    }

    /// <summary>
    /// По сигнатуре файла идентифицировать тип подключения, и в соответствии с ним дешифрировать данные
    /// </summary>
    /// <param name="file">Файл конфигурации</param>
    /// <returns>Вовзращает результат дешифрования файла - успех/неудача</returns>
    public bool DeshiferInterfacesFile(byte[] file)
    {
      if (file.Length == 0) return true; // Если файла нет, то считается, что для него ничего не выставлено на сервере. И это нормальный путь

      string fileTxt = Encoding.UTF8.GetString(file);

      // Patterns are written with CRLF inside verbatim strings, and DeleteCaret turns them into
      // LF, so they match the LF-only files the device keeps; optional \r? still accepts CRLF
      // input. The match is not anchored, so extra text before or after the block is tolerated.
      Match matchInterfaces = Regex.Match(fileTxt, DeleteCaret(@"auto lo
iface lo inet loopback

auto eth0
(iface eth0 inet dhcp
|iface eth0 inet static
	address (?<ip>\d{1,3}(\.\d{1,3}){3})\r?\n	netmask (?<mask>\d{1,3}(\.\d{1,3}){3})\r?\n(	gateway (?<gateway>\d{1,3}(\.\d{1,3}){3})\r?\n)?)(	hwaddress ether (?<mac>[0-9a-fA-F]{2}(:[0-9a-fA-F]{2}){5})\r?\n)?"), RegexOptions.ExplicitCapture);
      if (!matchInterfaces.Success)
        return false;

      // Проверяем, по какому типу адреса заполнен файл, и заполняем его
      if (Regex.Match(fileTxt, DeleteCaret(@"iface eth0 inet dhcp
"), RegexOptions.ExplicitCapture).Success)
        _type = NetworkType.DHCP;
      else
      {
        // Any file that passed the first check but has no dhcp line is treated as static, and must
        // then carry at least address and netmask.
        _type = NetworkType.Static;
        Match matchStatic = Regex.Match(fileTxt, DeleteCaret(
          @"iface eth0 inet static
	address (?<ip>\d{1,3}(\.\d{1,3}){3})\r?\n	netmask (?<mask>\d{1,3}(\.\d{1,3}){3})\r?\n(	gateway (?<gateway>\d{1,3}(\.\d{1,3}){3})\r?\n)?"), RegexOptions.ExplicitCapture);
        if (matchStatic.Success)
        {
          // \d{1,3} accepts octets such as 999, which IPAddress.Parse then rejects with an
          // exception rather than a false result.
          _ipAddress = IPAddress.Parse(matchStatic.Groups["ip"].Value);
          _mask = IPAddress.Parse(matchStatic.Groups["mask"].Value);
          string gateway = matchStatic.Groups["gateway"].Value;
          // Gateway is optional; when absent the previously held _gateway value is kept, not
          // cleared.
          if (gateway != String.Empty)
            _gateway = IPAddress.Parse(gateway);
        }
        else
          return false;
      }

      // Парсим MAC-адрес. Если он представлен в файле ( это необязательный параметр)
      string mac = DeleteCaret(matchInterfaces.Groups["mac"].Value);
      // MAC is taken from the first match, so it is read in both DHCP and static layouts.
      if (mac != String.Empty)
        _mac = MacAddress.Parse(mac);

      return true;
    }

    /// <summary>
    /// Шифрование файла "/etc/network/interfaces"
    /// </summary>
    /// <returns>Бинарное содержимое файла</returns>
    public byte[] CreateInterfacesFile()
    {
      string inter = @"auto lo
iface lo inet loopback

auto eth0
";
      // Выставляем тип настройки
      // Если Static - ставим кол-во и определяем необходимые поля для ввода
      if (Type == NetworkType.Static)
      {
        //...ставим одну строку настроек TCP/IP
        inter += @"iface eth0 inet static
";
        if (IpAddress == null || Mask == null)
          throw new Exception("Для статического IP не введены необходимые данные");
        inter += "	address " + IpAddress + "\r\n";
        inter += "	netmask " + Mask + "\r\n";
        if (Gateway != null)
          inter += "	gateway " + Gateway + "\r\n";
      }
      else
        // Если выставлены DHCP настройки - ставим одну строку их и выходим
        inter += @"iface eth0 inet dhcp
";
      // Если выставлен MAC - выставляем его
      if (Mac != null)
        inter += "	hwaddress ether " + Mac + "\r\n";

      // Strips every \r, so the written file always uses LF endings whatever the literals above
      // contain.
      return Encoding.UTF8.GetBytes(DeleteCaret(inter));
    }

    /// <summary>
    /// По сигнатуре файла идентифицировать тип подключения, и в соответствии с ним дешифрировать данные
    /// </summary>
    /// <param name="file">Файл конфигурации</param>
    /// <returns>Вовзращает результат дешифрования файла - успех/неудача</returns>
    public bool DeshiferResolvFile(byte[] file)
    {
      if (file.Length == 0) return true; // Если файла нет, то считается, что для него ничего не выставлено на сервере. И это нормальный путь

      string fileTxt = Encoding.UTF8.GetString(file);

      // Проверяем стандартную запись имен DNS и выбираем из нее значение DNS-серверов
      Match matchResolv = Regex.Match(fileTxt, DeleteCaret(@"(nameserver (?<dns>\d{1,3}(\.\d{1,3}){3})\r?\n){0,2}"), RegexOptions.ExplicitCapture);
      if (!matchResolv.Success)
        return false;
      // Выставляем приоритеты в порядке следования в файле
      CaptureCollection captures = matchResolv.Groups["dns"].Captures;
      // With no nameserver lines both DNS fields keep their previous values.
      if (captures.Count > 0)
        _dns1 = IPAddress.Parse(DeleteCaret(captures[0].Value));
      if (captures.Count > 1)
        _dns2 = IPAddress.Parse(DeleteCaret(captures[1].Value));

      return true;
    }

    /// <summary>
    /// Шифрование файла "resolv.conf"
    /// </summary>
    /// <returns>Бинарное содержимое файла</returns>
    public byte[] CreateResolvFile()
    {
      string resolv = "";

      // Each server is written only when set, so Dns2 alone ends up as the first line and is read
      // back as Dns1.
      if (Dns1 != null)
        resolv += "nameserver " + Dns1 + "\r\n";
      if (Dns2 != null)
        resolv += "nameserver " + Dns2 + "\r\n";

      return Encoding.UTF8.GetBytes(DeleteCaret(resolv));
    }

    /// <summary>
    /// Дешифровать файл конфигурации для статического роутинга
    /// </summary>
    /// <param name="file">Файл конфигурации</param>
    /// <returns>Вовзращает результат дешифрования файла - успех/неудача</returns>
    public bool DeshiferRoutingFile(byte[] file)
    {
      if (file.Length == 0) return true; // Если файла нет, то считается, что для него ничего не выставлено на сервере. И это нормальный путь

      string fileTxt = Encoding.UTF8.GetString(file);

      // Проверяем весь файл на соответствие паттерну
      if (!Regex.Match(fileTxt, DeleteCaret(@"(-net (?<ip>\d{1,3}(\.\d{1,3}){3})\snetmask (?<mask>\d{1,3}(\.\d{1,3}){3})\sgw (?<gw>\d{1,3}(\.\d{1,3}){3})\smetric (?<metric>\d+)\r?\n)*"), RegexOptions.ExplicitCapture).Success)
        return false;
      // Каждую строку файла проверяем на соответствие паттерну и добавляем в список маршрутов
      MatchCollection matches = Regex.Matches(fileTxt, DeleteCaret(@"-net (?<ip>\d{1,3}(\.\d{1,3}){3})\snetmask (?<mask>\d{1,3}(\.\d{1,3}){3})\sgw (?<gw>\d{1,3}(\.\d{1,3}){3})\smetric (?<metric>\d+)\r?\n"), RegexOptions.ExplicitCapture);
      // Parsed routes are appended to whatever is already in the list, so reading the same file
      // twice yields each route twice.
      foreach (Match match in matches)
        _staticRouting.Add(new Route(match));

      return true;
    }

    /// <summary>
    /// Шифрование файла со статическими маршрутами
    /// </summary>
    /// <returns>Бинарное содержимое файла</returns>
    public byte[] CreateRoutingFile()
    {
      string staticRouting = "";

      // Записываем в файл все роуты. Каждый отдельной строкой
      foreach (Route route in _staticRouting)
        staticRouting += "-net " + route.IpAddress + " " +
                          "netmask " + route.Mask + " " +
                          "gw " + route.Gateway + " " +
                          "metric " + route.Metric + "\r\n";

      return Encoding.UTF8.GetBytes(DeleteCaret(staticRouting));
    }

    /// <summary>
    /// Удалить каретки из конца строк 
    /// </summary>
    /// <param name="text">Текст</param>
    /// <returns>Текст со строками, без кареток</returns>
    public string DeleteCaret(string text)
    {
      // Works on UTF-8 bytes: byte 13 never appears inside a multi-byte UTF-8 sequence, so
      // dropping it cannot split a character. Example: "a\r\nb" becomes "a\nb".
      byte[] input = Encoding.UTF8.GetBytes(text);
      byte[] output = new byte[input.Length];

      int index = 0;
      for (int i = 0; i < input.Length; i++)
        if (input[i] != 13)
        {
          output[index] = input[i];
          index++;
        }

      // Trims the buffer to the bytes kept; the output is never longer than the input.
      Array.Resize(ref output, index);

      return Encoding.UTF8.GetString(output);
    }
  

    private NetworkType _type;
    /// <summary>
    /// Тип настройки ( DHCP - у сервера выбирается адрес, статическим - настройка производится вручную) 
    /// </summary>
    public NetworkType Type { get { return _type; } set { _type = value; } }

    private IPAddress _ipAddress;
    /// <summary>
    /// IP-адрес
    /// </summary>
    public IPAddress IpAddress { get { return _ipAddress; } set { _ipAddress = value; } }

    private IPAddress _mask;
    /// <summary>
    /// Mask - маска
    /// </summary>
    public IPAddress Mask { get { return _mask; } set { _mask = value; } }

    private IPAddress _gateway;
    /// <summary>
    /// Шлюз
    /// </summary>
    public IPAddress Gateway { get { return _gateway; } set { _gateway = value; } }

    private IPAddress _dns1;
    /// <summary>
    /// DNS1
    /// </summary>
    public IPAddress Dns1 { get { return _dns1; } set { _dns1 = value; } }

    private IPAddress _dns2;
    /// <summary>
    /// DNS2
    /// </summary>
    public IPAddress Dns2 { get { return _dns2; } set { _dns2 = value; } }

    private MacAddress _mac;
    /// <summary>
    /// MAC-адрес
    /// </summary>
    public MacAddress Mac { get { return _mac; } set { _mac = value; } }

    private List<Route> _staticRouting;
    /// <summary>
    /// Таблица статической маршрутизации
    /// </summary>
    public List<Route> StaticRouting { get { return _staticRouting; } set { _staticRouting = value; } }
  }
}
