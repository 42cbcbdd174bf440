/*
 * Tests the module's routing, clear mode, power, login and reply parsing through its signals. The
 * constructor starts the module the way the control processor does, then records each CMDTX write
 * with its time and each TXBUFFER write. The helpers below turn a 1-based place into the signal
 * number that LogosSplusInitialize gives it. Each test pushes inputs in order and then checks the
 * recorded commands and the output levels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;
using UserModule_BELRORO;
using Xunit;

// One test a job of the module, run as the control processor runs it: started, then driven
// through its input signals, with its outputs read by the numbers LogosSplusInitialize gives.
public class JobTests
{
    const uint FLAGIP = 0, ONBNT = 1, OFFBNT = 2, CLEARBNT = 3, USERNAMEBNT = 4, PASSWORDBNT = 5, ENDSESSIONBNT = 6;
    /// <summary>
    /// CLEARBNT_FB and CMDTX share the number 0 but are looked up in different lists.
    /// </summary>
    const uint CLEARBNT_FB = 0, CMDTX = 0, TXBUFFER = 3, ICLEAR = 4;
    /// <summary>
    /// Place 1 of each array maps to its first number: INPUT_BNTS(1) is 7, OUTPUT_BNTS(1) is 23,
    /// INPUT_FB(1) is 17 and CURRENTDISPLAY(1) is 37.
    /// </summary>
    static uint INPUT_BNTS(uint n) => 6 + n;
    static uint OUTPUT_BNTS(uint n) => 22 + n;
    static uint OUTPUT_FB(uint n) => n;
    static uint INPUT_FB(uint n) => 16 + n;
    static uint IINPUT(uint n) => 4 + n;
    static uint IOUTPUT(uint n) => 20 + n;
    static uint CURRENTDISPLAY(uint n) => 36 + n;

    readonly UserModuleClass_BELRORO module = new UserModuleClass_BELRORO("BELRORO", "1", CrestronStringEncoding.eEncodingASCII);
    readonly List<string> sent = new List<string>();
    readonly List<long> sentAt = new List<long>();
    readonly List<string> txBuffer = new List<string>();
    readonly Stopwatch clock = Stopwatch.StartNew();

    public JobTests()
    {
        module.LogosSplusInitialize();
        module.LogosSimplSharpInitialize();
        module.FunctionMain(null);
        // The timestamps let the tests check how far apart the commands are sent.
        module.m_StringOutputList[CMDTX].Changed += text => { sent.Add(text); sentAt.Add(clock.ElapsedMilliseconds); };
        module.m_StringOutputList[TXBUFFER].Changed += txBuffer.Add;
    }

    void Push(params uint[] inputs)
    {
        foreach (uint input in inputs)
            module.m_DigitalInputList[input].Push();
    }

    int Digital(uint output) => module.m_DigitalOutputList[output].Value;

    int Analog(uint output) => module.m_AnalogOutputList[output].Value;

    [Fact]
    public void RoutesSelectedOutputsToAnInputOneWaitApart()
    {
        // Outputs are selected first, then an input. The assert right after the input push expects
        // both commands to be out already, so that push returns only after its waits have fired,
        // each about two seconds after the one before.
        Push(OUTPUT_BNTS(2), OUTPUT_BNTS(7));
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Digital(OUTPUT_FB(2)), Analog(IOUTPUT(2)), Digital(OUTPUT_FB(7)), Analog(IOUTPUT(7)) });
        long pushedAt = clock.ElapsedMilliseconds;
        Push(INPUT_BNTS(4));
        Assert.Equal(new[] { "P02I04\r", "P07I04\r" }, sent);
        Assert.Equal("P02I04 P07I04 ", txBuffer[0]);
        Assert.InRange(sentAt[0] - pushedAt, 1900, 3000);
        Assert.InRange(sentAt[1] - sentAt[0], 1900, 3000);
        // After the job, the feedback for every output and input involved is back to 0.
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { Digital(OUTPUT_FB(2)), Analog(IOUTPUT(7)), Digital(INPUT_FB(4)), Analog(IINPUT(4)), Digital(OUTPUT_FB(7)) });

        sent.Clear();
        // With the input chosen first, pressing an output sends its command at once, and sleeping
        // past one wait shows that nothing else follows.
        Push(INPUT_BNTS(12));
        Assert.Equal(1, Analog(IINPUT(12)));
        Push(OUTPUT_BNTS(5));
        Assert.Equal(new[] { "P05I12\r" }, sent);
        Thread.Sleep(2500);
        Assert.Single(sent);
    }

    [Fact]
    public void SelectionsToggleAndInputsAreExclusive()
    {
        // Choosing input 2 drops input 1, pressing 2 again deselects it, and pressing output 3
        // twice turns it back off. No command is sent because no input and output pair is ever
        // completed.
        Push(INPUT_BNTS(1), INPUT_BNTS(2));
        Assert.Equal(new[] { 0, 1 }, new[] { Analog(IINPUT(1)), Analog(IINPUT(2)) });
        Push(INPUT_BNTS(2), OUTPUT_BNTS(3), OUTPUT_BNTS(3));
        Assert.Equal(new[] { 0, 0 }, new[] { Analog(IINPUT(2)), Digital(OUTPUT_FB(3)) });
        Assert.Empty(sent);
    }

    [Fact]
    public void EndsCommandsWithCrLfOverIp()
    {
        // Setting the level, rather than pushing, keeps FLAGIP at 1, so the command ends with CR
        // LF.
        module.m_DigitalInputList[FLAGIP].Value = 1;
        Push(OUTPUT_BNTS(2), INPUT_BNTS(4));
        Assert.Equal(new[] { "P02I04\r\n" }, sent);
    }

    [Theory]
    [InlineData(ONBNT, "PON\r")]
    [InlineData(OFFBNT, "POFF\r")]
    public void PowersTheSwitcherDroppingTheInput(uint button, string command)
    {
        // The power command clears the chosen input, so the output press that follows sends
        // nothing.
        Push(INPUT_BNTS(4), button, OUTPUT_BNTS(2));
        Assert.Equal(0, Analog(IINPUT(4)));
        Assert.Equal(new[] { command }, sent);
    }

    [Fact]
    public void ClearModeDisconnectsOutputs()
    {
        Push(INPUT_BNTS(4), CLEARBNT);
        Assert.Equal(new[] { 1, 1, 0 }, new[] { Digital(CLEARBNT_FB), Analog(ICLEAR), Analog(IINPUT(4)) });
        Assert.Empty(sent);

        // With clear mode off, outputs 3 and 10 are selected. The next CLEARBNT sends input 00 to
        // each of them and clears their selections.
        Push(CLEARBNT, OUTPUT_BNTS(3), OUTPUT_BNTS(10), CLEARBNT);
        Assert.Equal(new[] { "P03I00\r", "P10I00\r" }, sent);
        Assert.Equal(new[] { 0, 0 }, new[] { Digital(OUTPUT_FB(3)), Analog(IOUTPUT(10)) });

        // While clear mode is on, each output press sends input 00 at once, and choosing an input
        // leaves clear mode.
        Push(OUTPUT_BNTS(5));
        Assert.Equal("P05I00\r", sent[2]);
        Push(INPUT_BNTS(1));
        Assert.Equal(new[] { 0, 0 }, new[] { Digital(CLEARBNT_FB), Analog(ICLEAR) });
    }

    [Fact]
    public void LogsInAndOut()
    {
        Push(USERNAMEBNT, PASSWORDBNT, ENDSESSIONBNT);
        Assert.Equal(new[] { "admin\r", "YOUR_PASSWORD\r", "q\r" }, sent);
    }

    [Fact]
    public void ShowsRoutingFromReplies()
    {
        BufferInput cmdrx = module.m_StringInputList[0];
        // A reply without a line ending is enough to update the display. A reply with CR LF
        // empties the buffer, and replies naming output 00 or 17 change nothing but are still
        // removed.
        cmdrx.Receive("p05i03");
        Assert.Equal(3, Analog(CURRENTDISPLAY(5)));
        cmdrx.Receive("OK 05 03\r\n");
        Assert.Equal("", cmdrx.ToString());
        cmdrx.Receive("p12i16\r\n");
        Assert.Equal(new[] { 3, 16 }, new[] { Analog(CURRENTDISPLAY(5)), Analog(CURRENTDISPLAY(12)) });
        foreach (string reply in new[] { "p00i03", "p17i03" })
        {
            cmdrx.Receive(reply);
            Assert.Equal("", cmdrx.ToString());
        }
    }

    [Fact]
    public void EventAndMutexWrappersSignalAndLock()
    {
        var signal = new UserModuleClass_BELRORO.__CEvent__();
        // The wrapper returns 0 when the wait times out and 1 when the event is set.
        Assert.Equal(0, signal.Wait(50));
        signal.Set();
        Assert.Equal(1, signal.Wait(50));
        signal.Reset();
        Assert.Equal(0, signal.Wait(50));

        var mutex = new UserModuleClass_BELRORO.__CMutex__();
        Assert.Equal(1, mutex.WaitForMutex());
        // The second WaitForMutex blocks until the first holder releases, which the 100 ms timeout
        // shows.
        Task<int> next = Task.Run(() => mutex.WaitForMutex());
        Assert.False(next.Wait(100));
        mutex.ReleaseMutex();
        Assert.Equal(1, next.Result);
    }
}
