// Drives the halt screen and the report screen as a user does, with the back-end and client-cache
// stand-ins registered in GContext as the example host registers them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using O.BizCommon.Cache;
using O.BizControl.BaseControl;
using O.Common.GlobalContext;
using O.Common.LogicServiceEQ;
using O.Menu.Manage.StopMarketManagement;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so this constructor runs before every test and Dispose
/// after it. Each test therefore starts with a fresh window, an empty box list, confirm answers of
/// true and a newly registered back-end.
/// </summary>
public class ScreenTests : IDisposable
{
    private static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubData.txt");
    private readonly Form _window = new Form();
    /// <summary>
    /// Every box routed through OMsgBoxUtility.Answer is added here as "caption:text", in the order
    /// shown. Tests compare this list whole, so any extra or missing box fails them.
    /// </summary>
    private readonly List<string> _boxes = new List<string>();
    /// <summary>
    /// The answer every confirm box gets. A test sets it to false before a click to decline that
    /// operation.
    /// </summary>
    private bool _confirm = true;
    /// <summary>
    /// The back-end last passed to Register. Tests read its Received requests and call it directly,
    /// so a test that swaps the back-end must go through Register to keep this field and GContext
    /// in step.
    /// </summary>
    private LSControllerEQ _backEnd;

    public ScreenTests()
    {
        // Work posted to the current synchronization context then runs on this test thread
        // whenever WaitFor pumps messages with Application.DoEvents.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // This is the default back-end built from the data file. A test that needs other data
        // calls Register again before opening a screen, which replaces it.
        Register(new LSControllerEQ(DataFile));
        GContext.Register<IClientCacheReader>(new ClientCacheReader(DataFile));
        // No real box is ever shown while this is set. Because Answer is static, Dispose must
        // clear it so a later test does not write into this instance's list.
        OMsgBoxUtility.Answer = (caption, text) =>
        {
            _boxes.Add(caption + ":" + text);
            return _confirm;
        };
    }

    public void Dispose()
    {
        OMsgBoxUtility.Answer = null;
        _window.Dispose();
    }

    [Fact]
    public void OpeningTheHaltScreenShowsEachMarketsStatusAndAllRecordsWithCachedNames()
    {
        StopMarketDeal screen = OpenDeal();
        // The records arrive after the screen opens, and OpenDeal only waits for the status label,
        // so the test waits here for them.
        WaitFor(() => Records(screen).Count == 4);

        Assert.Equal("正常", Find<Label>(screen, "oLabelSHStatus").Text);
        Assert.Equal("正常", Find<Label>(screen, "oLabelSZStatus").Text);
        Assert.Equal(new[] { "上海", "上海", "深圳", "深圳" }, Records(screen).Select(r => r.Market));
        Assert.Equal(new[] { "融资回购", "融券回购" }, Records(screen).Take(2).Select(r => r.EntrustDirection));
        Assert.Equal("20261214", Records(screen)[1].GHDate);
    }

    [Fact]
    public void PickingOneMarketListsItsRecordsAndUnchecksTheOther()
    {
        StopMarketDeal screen = OpenDeal();
        CheckBox shanghai = Find<CheckBox>(screen, "oCheckBoxSH");
        CheckBox shenzhen = Find<CheckBox>(screen, "oCheckBoxSZ");

        // Setting CheckState is enough to make the screen react; the filtered list arrives later,
        // hence the waits.
        shanghai.CheckState = CheckState.Checked;
        WaitFor(() => Records(screen).Count == 2 && Records(screen).All(r => r.Market == "上海"));
        shenzhen.CheckState = CheckState.Checked;
        WaitFor(() => Records(screen).Count == 2 && Records(screen).All(r => r.Market == "深圳"));
        Assert.False(shanghai.Checked);
        shenzhen.CheckState = CheckState.Unchecked;
        WaitFor(() => Records(screen).Count == 4);
    }

    [Fact]
    public void RefreshListsTheBackEndsRecordsAgainForThePickedMarket()
    {
        List<jy_osecurepohgregister_out> records = new List<jy_osecurepohgregister_out> { Record(1), Record(2) };
        // Markets('0', '0') gives market 1 and market 2, both with flag '0'. With Shanghai picked,
        // one Record(1) is listed, which shows that market 1 is the one listed as 上海.
        Register(new LSControllerEQ(Markets('0', '0'), records, new List<jy_omarketstopenablequery>()));
        StopMarketDeal screen = OpenDeal();
        Find<CheckBox>(screen, "oCheckBoxSH").CheckState = CheckState.Checked;
        WaitFor(() => Records(screen).Count == 1);

        // After these additions there are two market-1 records, so a refresh for Shanghai must
        // list 2.
        records.Add(Record(1));
        records.Add(Record(2));
        Find<Button>(screen, "oFlatButtonH28Refresh").PerformClick();

        WaitFor(() => Records(screen).Count == 2);
        Assert.All(Records(screen), r => Assert.Equal("上海", r.Market));
    }

    [Fact]
    public void HaltingThePickedMarketSetsItsFlagAndLabel()
    {
        StopMarketDeal screen = OpenDeal();
        Find<CheckBox>(screen, "oCheckBoxSH").CheckState = CheckState.Checked;

        Find<Button>(screen, "oFlatButtonH28Deal").PerformClick();

        WaitFor(() => Find<Label>(screen, "oLabelSHStatus").Text == "停市成功");
        // Flag reads the stored flag straight from the back-end: market 1 becomes '1' after the
        // halt, and market 2 keeps '0'.
        Assert.Equal('1', Flag(1));
        Assert.Equal('0', Flag(2));
        Assert.Equal(new[] { "确认:确定要对上海证券交易所进行停市处理吗？", "成功:【停市处理】操作成功！ 停市处理成功成功!" }, _boxes);
    }

    [Fact]
    public void CancellingAllOrdersOnAHaltedMarketSendsOperationOne()
    {
        // Shenzhen is halted before the screen opens, because cancelling orders on a market in the
        // normal state is refused with a tip.
        Halt(2);
        StopMarketDeal screen = OpenDeal();
        Find<CheckBox>(screen, "oCheckBoxSZ").CheckState = CheckState.Checked;

        Find<Button>(screen, "oFlatButtonH28Cancel").PerformClick();

        WaitFor(() => _boxes.Any(b => b.StartsWith("成功:")));
        // Halt's direct call is counted in Received as well (the refusal test shows this), so the
        // request from the cancel click is the last one of this type, not the only one.
        LSINPUT_回购_市场停市处理 sent = _backEnd.Received.OfType<LSINPUT_回购_市场停市处理>().Last();
        Assert.Equal(2, sent.MarketNo);
        Assert.Equal('1', sent.MarketStopOpration);
    }

    [Fact]
    public void ReopeningAHaltedMarketSetsItsFlagAndLabel()
    {
        // Halting directly before opening makes the label start at 停市成功, which reopening then
        // changes.
        Halt(1);
        StopMarketDeal screen = OpenDeal();
        Assert.Equal("停市成功", Find<Label>(screen, "oLabelSHStatus").Text);
        Find<CheckBox>(screen, "oCheckBoxSH").CheckState = CheckState.Checked;

        Find<Button>(screen, "oFlatButtonH28Trade").PerformClick();

        WaitFor(() => Find<Label>(screen, "oLabelSHStatus").Text == "全部开市");
        Assert.Equal('2', Flag(1));
    }

    [Fact]
    public void PushingAMessageSendsTheTextAsTyped()
    {
        StopMarketDeal screen = OpenDeal();
        // The handler is armed before the click because the modal dialog keeps PerformClick from
        // returning until it closes.
        WhenMessageDialogOpens(dialog =>
        {
            // The leading and trailing spaces and the CRLF are asserted to reach the back-end
            // unchanged.
            dialog.Controls.OfType<OMemoEdit>().Single().Text = " 上海市场停市 \r\n";
            ButtonOf(dialog, "确定").PerformClick();
        });

        Find<Button>(screen, "oFlatButtonH28Message").PerformClick();

        WaitFor(() => _boxes.Any(b => b.StartsWith("成功:")));
        Assert.Equal(" 上海市场停市 \r\n", _backEnd.Received.OfType<LSINPUT_回购_市场停市消息提醒>().Single().Message);
    }

    [Fact]
    public void TheReportScreenListsTheReportRows()
    {
        // The report screen loads its rows on its own once shown, with no click needed.
        StopMarketQuery screen = new StopMarketQuery { Dock = DockStyle.Fill };
        _window.Controls.Add(screen);
        _window.Show();

        WaitFor(() => ((List<QueryViewModel>)Find<DataGridView>(screen, "oGridControl1").DataSource).Count == 3);
        List<QueryViewModel> rows = (List<QueryViewModel>)Find<DataGridView>(screen, "oGridControl1").DataSource;
        Assert.Equal(new[] { "稳健一号", "增利二号", "货币三号" }, rows.Select(r => r.FundName));
        Assert.Equal(12000000, rows[1].MaturedRepurchase);
    }

    [Fact]
    public void RefusedOperationsShowATipAndSendNothing()
    {
        // Only Shanghai is halted and Shenzhen stays normal, so each click below meets a different
        // refusal and adds one tip in turn.
        Halt(1);
        StopMarketDeal screen = OpenDeal();
        Button halt = Find<Button>(screen, "oFlatButtonH28Deal");

        halt.PerformClick();
        Find<CheckBox>(screen, "oCheckBoxSH").CheckState = CheckState.Checked;
        halt.PerformClick();
        // Picking Shenzhen unchecks Shanghai, so the next three clicks act on a normal market.
        Find<CheckBox>(screen, "oCheckBoxSZ").CheckState = CheckState.Checked;
        Find<Button>(screen, "oFlatButtonH28Cancel").PerformClick();
        Find<Button>(screen, "oFlatButtonH28Trade").PerformClick();
        // With the confirm declined, the halt produces only the confirm box and sends nothing.
        _confirm = false;
        halt.PerformClick();
        Thread.Sleep(200);

        Assert.Equal(new[]
        {
            "提示:请选择一个市场进行停市处理",
            "提示:市场不在正常状态，不能进行停市",
            "提示:市场不在停市状态，不能进行撤单,请等待系统自动撤单！",
            "提示:市场在正常状态，不能开市",
            "确认:确定要对深圳证券交易所进行停市处理吗？",
        }, _boxes);
        // The one request of this type is Halt(1)'s direct call; none of the clicks got through.
        Assert.Single(_backEnd.Received.OfType<LSINPUT_回购_市场停市处理>());
    }

    [Fact]
    public void MessageDialogStaysOpenOnBlankTextClearsAndSendsNothingWhenClosed()
    {
        StopMarketDeal screen = OpenDeal();
        bool openAfterBlank = false;
        string afterClear = null;
        WhenMessageDialogOpens(dialog =>
        {
            OMemoEdit memo = dialog.Controls.OfType<OMemoEdit>().Single();
            memo.Text = "  \r\n ";
            ButtonOf(dialog, "确定").PerformClick();
            // Blank or whitespace-only text must leave the dialog open with no result. The value
            // is recorded here and asserted after the click returns.
            openAfterBlank = dialog.Visible && dialog.DialogResult == DialogResult.None;
            memo.Text = "停市";
            ButtonOf(dialog, "清 空").PerformClick();
            afterClear = memo.Text;
            // Closing without 确定 must send no message.
            dialog.Close();
        });

        Find<Button>(screen, "oFlatButtonH28Message").PerformClick();
        Thread.Sleep(200);

        Assert.True(openAfterBlank);
        Assert.Equal("", afterClear);
        Assert.Empty(_backEnd.Received.OfType<LSINPUT_回购_市场停市消息提醒>());
    }

    [Fact]
    public void AnErrorReplyShowsItsErrorInfo()
    {
        // Markets('0') defines only market 1, so picking Shenzhen, market 2, draws an error reply.
        Register(new LSControllerEQ(Markets('0'), new List<jy_osecurepohgregister_out>(), new List<jy_omarketstopenablequery>()));
        StopMarketDeal screen = OpenDeal();

        Find<CheckBox>(screen, "oCheckBoxSZ").CheckState = CheckState.Checked;

        WaitFor(() => _boxes.Contains("错误:交易市场2不存在"));

        // With no markets defined, a second screen's start-up draws error replies for market 0;
        // the test waits until two are shown.
        Register(new LSControllerEQ(Markets(), new List<jy_osecurepohgregister_out>(), new List<jy_omarketstopenablequery>()));
        _window.Controls.Add(new StopMarketDeal());

        WaitFor(() => _boxes.Count(b => b == "错误:交易市场0不存在") == 2);
    }

    [Fact]
    public void AnExceptionFromTheBackEndReachesFailHandle()
    {
        Register(new LSControllerEQ(Markets('0', '0'), null, new List<jy_omarketstopenablequery>()));

        OpenDeal();

        WaitFor(() => _boxes.Any(b => b.StartsWith("异常:查询数据请求失败!")));
    }

    private void Register(LSControllerEQ backEnd)
    {
        _backEnd = backEnd;
        GContext.Register(backEnd);
    }

    private void Halt(int marketNo)
    {
        // This call is made directly, not through a screen. It leaves the market in the state the
        // screen shows as 停市成功.
        _backEnd.LS_回购_市场停市处理.Call(new LSINPUT_回购_市场停市处理 { MarketNo = marketNo, MarketStopOpration = '0' }, -1);
    }

    private char Flag(int marketNo)
    {
        return _backEnd.LS_回购_交易市场停市标志查询.Call(new LSINPUT_回购_交易市场停市标志查询 { MarketNo = marketNo }, -1)
            .PubOmarketinfo.Single().MarketStopFlag;
    }

    private static List<pub_omarketinfo> Markets(params char[] flags)
    {
        // Markets are numbered from 1 in argument order. For example, Markets('0', '1') gives
        // market 1 with flag '0' and market 2 with flag '1'.
        return flags.Select((flag, i) => new pub_omarketinfo { MarketNo = i + 1, MarketStopFlag = flag }).ToList();
    }

    private static jy_osecurepohgregister_out Record(int marketNo)
    {
        return new jy_osecurepohgregister_out { MarketNo = marketNo, EntrustDirection = 3 };
    }

    private StopMarketDeal OpenDeal()
    {
        StopMarketDeal screen = new StopMarketDeal { Dock = DockStyle.Fill };
        _window.Controls.Add(screen);
        _window.Show();
        // A non-empty Shanghai label marks that the start-up status query has been answered; the
        // records may still be loading.
        WaitFor(() => Find<Label>(screen, "oLabelSHStatus").Text != "");
        return screen;
    }

    private static List<DealViewModel> Records(StopMarketDeal screen)
    {
        return (List<DealViewModel>)Find<DataGridView>(screen, "oGridControl1").DataSource;
    }

    private static T Find<T>(Control screen, string name) where T : Control
    {
        // Find searches all nested controls, and Single throws if the name is missing or repeated,
        // so a renamed control fails the test at once.
        return (T)screen.Controls.Find(name, true).Single();
    }

    private static Button ButtonOf(Form dialog, string text)
    {
        return dialog.Controls.OfType<Button>().Single(b => b.Text == text);
    }

    /// <summary>
    /// Runs the user's part in the modal MessageDialog once it is open; exceptions are not thrown
    /// there, so the callers assert on what it records.
    /// </summary>
    private static void WhenMessageDialogOpens(Action<MessageDialog> use)
    {
        // A Windows Forms timer ticks on the UI thread, and its ticks are still delivered while
        // the modal dialog runs its own message loop.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            MessageDialog dialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault(d => d.Visible);
            if (dialog != null)
            {
                // The timer is stopped before use runs, so the user's part runs only once even if
                // it pumps messages.
                timer.Stop();
                use(dialog);
            }
        };
        timer.Start();
    }

    private static void WaitFor(Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done())
        {
            // A stuck screen fails the test after ten seconds instead of hanging the run. DoEvents
            // lets posted work, timers and control events run between checks.
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }
}
