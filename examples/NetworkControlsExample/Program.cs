using System;
using System.Windows.Forms;
using NetworkControls;

// Пример 004: IP- и MAC-адрес на форме и то, что даёт ToByteArray() для набранного текста.
// Без аргументов - наберите адреса и закройте окно; с двумя аргументами они вводятся в поля сами.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form { Text = "NetworkControls" };
        IPAddressBox ip = new IPAddressBox { Left = 10, Top = 10 };
        MACAddressBox mac = new MACAddressBox { Left = 10, Top = 40 };
        form.Controls.AddRange(new Control[] { ip, mac });
        if (args.Length == 2) { ip.Text = args[0]; mac.Text = args[1]; }
        else Application.Run(form);
        Console.WriteLine("IP:  " + BitConverter.ToString(ip.ToByteArray()));
        Console.WriteLine("MAC: " + BitConverter.ToString(mac.ToByteArray()));
    }
}
