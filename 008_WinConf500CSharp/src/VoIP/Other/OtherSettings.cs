using System;

namespace WinConf500_CSharp.VoIP.Other
{
    /// <summary>
    /// Прочие настройки платы VoIP: Ethernet-адаптер.
    /// </summary>
    [Serializable]
    public class OtherSettings
    {
        public EthernetSettings EthernetConf = new EthernetSettings();
    }

    /// <summary>
    /// Ethernet-адаптер платы VoIP: включен ли, TCP-порт и шифрование с аутентификацией по
    /// ключам сервера и клиента.
    /// </summary>
    [Serializable]
    public class EthernetSettings
    {
        public bool Enabled;
        public int TCPPort = 2000;
        public bool Shifer;
    }
}
