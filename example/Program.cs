// Does the control processor's part for the module: creates and starts it, turns each line typed
// on standard input into a push, a level or text received from the switcher, and prints each
// change that the module makes to an output.
using System;
using System.Linq;
using Crestron.Logos.SplusObjects;
using UserModule_BELRORO;

// The signals' names and first numbers, as LogosSplusInitialize registers them; arrays hold 16.
var digitalInputs = new[] { ("FLAGIP", 0u, false), ("ONBNT", 1u, false), ("OFFBNT", 2u, false), ("CLEARBNT", 3u, false),
    ("USERNAMEBNT", 4u, false), ("PASSWORDBNT", 5u, false), ("ENDSESSIONBNT", 6u, false), ("INPUT_BNTS", 7u, true), ("OUTPUT_BNTS", 23u, true) };
// Each entry is a name, its first number and whether it is a 16-place array; NameOf turns an
// output's number back into one of these names.
var digitalOutputs = new[] { ("CLEARBNT_FB", 0u, false), ("OUTPUT_FB", 1u, true), ("INPUT_FB", 17u, true) };
var stringOutputs = new[] { ("CMDTX", 0u, false), ("CMDTX_DEBUG", 1u, false), ("BULIDCMD_BUFFER", 2u, false), ("TXBUFFER", 3u, false) };
var analogOutputs = new[] { ("ICLEAR", 4u, false), ("IINPUT", 5u, true), ("IOUTPUT", 21u, true), ("CURRENTDISPLAY", 37u, true) };

var module = new UserModuleClass_BELRORO("BELRORO", "1", CrestronStringEncoding.eEncodingASCII);
module.LogosSplusInitialize();
module.LogosSimplSharpInitialize();
// Printing is hooked up only after FunctionMain returns, so any output the module sets while
// starting is not printed.
module.FunctionMain(null);

foreach (var (number, output) in module.m_DigitalOutputList)
{
    string name = NameOf(digitalOutputs, number);
    output.Changed += value => Console.WriteLine($"{name} = {value}");
}
foreach (var (number, output) in module.m_AnalogOutputList)
{
    string name = NameOf(analogOutputs, number);
    output.Changed += value => Console.WriteLine($"{name} = {value}");
}
foreach (var (number, output) in module.m_StringOutputList)
{
    string name = NameOf(stringOutputs, number);
    // CR and LF are shown escaped so that a command's line ending is visible on one printed line.
    output.Changed += text => Console.WriteLine($"{name} = \"{text.Replace("\r", "\\r").Replace("\n", "\\n")}\"");
}

string line;
while ((line = Console.ReadLine()) != null)
{
    // Splitting into at most two parts keeps any spaces inside the text that follows CMDRX.
    string[] words = line.Trim().Split(' ', 2);
    string word = words[0], rest = words.Length > 1 ? words[1] : "";
    if (word == "")
        continue;
    if (word == "CMDRX")
    {
        // The text goes into the module's first buffer input as typed, with no line ending added.
        module.m_StringInputList[0].Receive(rest);
        continue;
    }
    // FirstOrDefault on the tuple array gives a default tuple with a null name when no signal has
    // that name.
    var (name, first, array) = digitalInputs.FirstOrDefault(signal => signal.Item1 == word);
    if (name == null)
    {
        Console.WriteLine($"no input signal {word}");
        continue;
    }
    // Defaulting place to 1 makes a single signal land on its own number; for an array, INPUT_BNTS
    // 4 picks 7 + 4 - 1 = 10.
    uint place = 1;
    // A failed TryParse leaves place at 0, which the range check also rejects.
    if (array && !(uint.TryParse(rest, out place) && place >= 1 && place <= 16))
    {
        Console.WriteLine($"{word} takes a place from 1 to 16, not '{rest}'");
        continue;
    }
    DigitalInput input = module.m_DigitalInputList[first + place - 1];
    // FLAGIP is held as a level, so "FLAGIP 0" clears it and any other word sets it to 1; every
    // other input gets a press and release.
    if (word == "FLAGIP")
        input.Value = (ushort)(rest == "0" ? 0 : 1);
    else
        input.Push();
}

static string NameOf((string, uint, bool)[] signals, uint number)
{
    // Entries are listed with rising first numbers, so the last one at or below the number
    // contains it; for example, digital output 9 falls in OUTPUT_FB, which starts at 1, and prints
    // as OUTPUT_FB[9].
    var (name, first, array) = signals.Last(signal => signal.Item2 <= number);
    return array ? $"{name}[{number - first + 1}]" : name;
}
