// The example host: does the host client's part and no more. It registers the back-end and
// client-cache stand-ins, loaded from their data file, in GContext, and shows a window holding the
// halt screen and the report screen.
using System;
using System.IO;
using System.Windows.Forms;
using O.BizCommon.Cache;
using O.Common.GlobalContext;
using O.Common.LogicServiceEQ;
using O.Menu.Manage.StopMarketManagement;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubData.txt");
            GContext.Register(new LSControllerEQ(dataFile));
            GContext.Register<IClientCacheReader>(new ClientCacheReader(dataFile));

            Form window = new Form();
            window.Text = "回购停市管理";
            window.Width = 1100;
            window.Height = 760;
            window.Controls.Add(new StopMarketDeal { Dock = DockStyle.Fill });
            window.Controls.Add(new StopMarketQuery { Dock = DockStyle.Bottom, Height = 250 });
            Application.Run(window);
        }
    }
}
