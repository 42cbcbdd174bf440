/*
 * Builds text commands for a device with 16 inputs and 16 outputs, driven by panel buttons, and
 * reads back which input each output reports. Input buttons select one input at a time. Output
 * buttons toggle any number of outputs. Once both are chosen, every toggled output is paired with
 * the selected input as a chain of ">"-terminated commands such as "P03I07>". Power, clear, login
 * and session-end buttons put other commands into the same shared buffers. SETCOMMANDTX then
 * schedules a wait whose callback takes one command off BUILDCMD and sends it on CMDTX, so
 * BUILDCMD must be filled before SETCOMMANDTX runs.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_BELRORO
{
    public class UserModuleClass_BELRORO : SplusObject
    {
        /// <summary>
        /// Digital input join numbers. Each scalar signal takes one number, and each array base
        /// takes 16 consecutive numbers, so INPUT_BNTS uses 7 to 22 and OUTPUT_BNTS begins right
        /// after, at 23.
        /// </summary>
        const uint FLAGIP__DigitalInput__ = 0;
        const uint ONBNT__DigitalInput__ = 1;
        const uint OFFBNT__DigitalInput__ = 2;
        const uint CLEARBNT__DigitalInput__ = 3;
        const uint USERNAMEBNT__DigitalInput__ = 4;
        const uint PASSWORDBNT__DigitalInput__ = 5;
        const uint ENDSESSIONBNT__DigitalInput__ = 6;
        const uint INPUT_BNTS__DigitalInput__ = 7;
        const uint OUTPUT_BNTS__DigitalInput__ = 23;
        const uint CMDRX__AnalogSerialInput__ = 0;
        /// <summary>
        /// Output join numbers follow the same layout. OUTPUT_FB uses 1 to 16 and INPUT_FB 17 to
        /// 32. On the analog side, IINPUT uses 5 to 20, IOUTPUT 21 to 36 and CURRENTDISPLAY 37 to
        /// 52.
        /// </summary>
        const uint CLEARBNT_FB__DigitalOutput__ = 0;
        const uint OUTPUT_FB__DigitalOutput__ = 1;
        const uint INPUT_FB__DigitalOutput__ = 17;
        const uint CMDTX__AnalogSerialOutput__ = 0;
        const uint CMDTX_DEBUG__AnalogSerialOutput__ = 1;
        const uint BULIDCMD_BUFFER__AnalogSerialOutput__ = 2;
        const uint TXBUFFER__AnalogSerialOutput__ = 3;
        const uint ICLEAR__AnalogSerialOutput__ = 4;
        const uint IINPUT__AnalogSerialOutput__ = 5;
        const uint IOUTPUT__AnalogSerialOutput__ = 21;
        const uint CURRENTDISPLAY__AnalogSerialOutput__ = 37;
        
        Crestron.Logos.SplusObjects.DigitalInput FLAGIP;
        Crestron.Logos.SplusObjects.DigitalInput ONBNT;
        Crestron.Logos.SplusObjects.DigitalInput OFFBNT;
        Crestron.Logos.SplusObjects.DigitalInput CLEARBNT;
        Crestron.Logos.SplusObjects.DigitalInput USERNAMEBNT;
        Crestron.Logos.SplusObjects.DigitalInput PASSWORDBNT;
        Crestron.Logos.SplusObjects.DigitalInput ENDSESSIONBNT;
        /// <summary>
        /// The signal arrays are filled at indices 1 to 16 in LogosSplusInitialize, so button and
        /// feedback numbers are used directly as indices with no offset.
        /// </summary>
        InOutArray<DigitalInput> INPUT_BNTS;
        InOutArray<DigitalInput> OUTPUT_BNTS;
        Crestron.Logos.SplusObjects.BufferInput CMDRX;
        Crestron.Logos.SplusObjects.DigitalOutput CLEARBNT_FB;
        InOutArray<DigitalOutput> OUTPUT_FB;
        InOutArray<DigitalOutput> INPUT_FB;
        Crestron.Logos.SplusObjects.StringOutput CMDTX;
        Crestron.Logos.SplusObjects.StringOutput CMDTX_DEBUG;
        Crestron.Logos.SplusObjects.StringOutput BULIDCMD_BUFFER;
        Crestron.Logos.SplusObjects.StringOutput TXBUFFER;
        Crestron.Logos.SplusObjects.AnalogOutput ICLEAR;
        InOutArray<AnalogOutput> IINPUT;
        InOutArray<AnalogOutput> IOUTPUT;
        InOutArray<AnalogOutput> CURRENTDISPLAY;
        
        /// <summary>
        /// Clear mode flag. CLEARBNT toggles it between 0 and 1, and any input press forces it back
        /// to 0. While it is 1 and no input is selected, output presses build disconnect commands
        /// instead of route commands.
        /// </summary>
        ushort INTCLEAR = 0;
        ushort SESSIONFB = 0;
        ushort X = 0;
        ushort INDEX = 0;
        /// <summary>
        /// PINPUT and POUTPUT hold the index, 1 to 16, of the last input and output button pressed,
        /// as reported by the array event.
        /// </summary>
        ushort PINPUT = 0;
        ushort POUTPUT = 0;
        /// <summary>
        /// FLAGINPUT is 1 while exactly one input is selected. FLAGOUTPUT is raised when any output
        /// is toggled on. Both must be set before a route command is built, and building one lowers
        /// both.
        /// </summary>
        ushort FLAGINPUT = 0;
        ushort FLAGOUTPUT = 0;
        /// <summary>
        /// Per-output selection, indexed 1 to 16, with any number allowed on at once. Index 0 is
        /// never used.
        /// </summary>
        ushort [] FLAGTOGGLEOUTPUT;
        /// <summary>
        /// Per-input selection, indexed 1 to 16. GETTOGLEINPUT keeps at most one entry at 1.
        /// </summary>
        ushort [] FLAGTOGGLEINPUT;
        ushort [] FLAGINPUTS;
        ushort [] FLAGOUTPUTS;
        CrestronString SUFFIXCMD;
        /// <summary>
        /// Command stream being built, made of "&gt;"-terminated commands. Route and clear builders
        /// append to it, power commands overwrite it, and SETCOMMANDTX empties it after sending.
        /// </summary>
        CrestronString BUILDSTREAM;
        /// <summary>
        /// Readable copy of the commands. Route entries end in a space instead of "&gt;". The wait
        /// callback publishes a left-trimmed part of it on TXBUFFER.
        /// </summary>
        CrestronString BUILDCMDTEXT;
        /// <summary>
        /// Queue the wait callback consumes: each run removes text up to and including the first
        /// "&gt;".
        /// </summary>
        CrestronString BUILDCMD;
        /// <summary>
        /// Holds the single command, with its "&gt;", most recently removed from BUILDCMD by the
        /// wait callback.
        /// </summary>
        CrestronString CMDTX_TRASH;
        /// <summary>
        /// Delegate bound to the wait callback in LogosSplusInitialize and passed to each
        /// CreateWait in SETCOMMANDTX.
        /// </summary>
        WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Parses a reply in CMDRX for the two characters after the first "p" and the two after the
        /// following "i". For example, "p03i07" sets CURRENTDISPLAY[3] to 7. The buffer is emptied
        /// afterwards whether or not a "p" was found.
        /// </summary>
        private void GETCOMMANDRX (  SplusExecutionContext __context__ ) 
            { 
            ushort ISECTION = 0;
            ushort OSECTION = 0;
            ushort ITOALOC = 0;
            
            CrestronString ISEC;
            CrestronString SKIP;
            CrestronString STATECMD;
            CrestronString PRECMD;
            ISEC  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            SKIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            PRECMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            STATECMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            __context__.SourceCodeLine = 88;
            // Find returns the 1-based position of "p", or 0 when absent, so a reply without "p"
            // skips parsing.
            ITOALOC = (ushort) ( Functions.Find( "p", CMDRX ) ) ; 
            __context__.SourceCodeLine = 90;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ITOALOC != 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 92;
                // Remove takes text up to and including the first "p" out of CMDRX. That leaves
                // the output digits at the front for Left to copy.
                SKIP  .UpdateValue ( Functions.Remove ( "p" , CMDRX, (int)( 1 ) )  ) ; 
                __context__.SourceCodeLine = 93;
                PRECMD  .UpdateValue ( Functions.Left ( CMDRX ,  (int) ( 2 ) )  ) ; 
                __context__.SourceCodeLine = 95;
                // The second Remove drops everything through the next "i", so the input digits are
                // now the first two characters.
                SKIP  .UpdateValue ( Functions.Remove ( "i" , CMDRX, (int)( 1 ) )  ) ; 
                __context__.SourceCodeLine = 96;
                STATECMD  .UpdateValue ( Functions.Left ( CMDRX ,  (int) ( 2 ) )  ) ; 
                __context__.SourceCodeLine = 97;
                OSECTION = (ushort) ( Functions.Atoi( PRECMD ) ) ; 
                __context__.SourceCodeLine = 98;
                ISECTION = (ushort) ( Functions.Atoi( STATECMD ) ) ; 
                __context__.SourceCodeLine = 100;
                // The output number from the reply is the 1-based index into CURRENTDISPLAY, and
                // the input number is stored as its value. An output outside 1 to 16, or no number,
                // changes no display.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (OSECTION >= 1) && (OSECTION <= 16) ))  ) ) 
                    {
                    CURRENTDISPLAY [ OSECTION]  .Value = (ushort) ( ISECTION ) ; 
                    }
                } 
            
            __context__.SourceCodeLine = 102;
            // Emptying CMDRX here means the next reply is parsed on its own, with no leftover text
            // from this one.
            CMDRX  .UpdateValue ( ""  ) ; 
            
            }
            
        /// <summary>
        /// Sends whatever is queued in BUILDCMD. It publishes the readable text on TXBUFFER,
        /// schedules the labeled wait, then empties all four build buffers. Callers fill BUILDCMD,
        /// and usually BUILDCMDTEXT, before calling it.
        /// </summary>
        private void SETCOMMANDTX (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 107;
            TXBUFFER  .UpdateValue ( BUILDCMDTEXT  ) ; 
            __context__.SourceCodeLine = 108;
            // Repeats CreateWait with a time of 200 on the same label for as long as BUILDCMD
            // holds two or more characters. The callback is what shortens BUILDCMD, one command
            // per run.
            do
                { 
                __context__.SourceCodeLine = 110;
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 200 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ;
                } 
            while ( !Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( BUILDCMD ) < 2 ))  ) );
            
            __context__.SourceCodeLine = 122;
            // Clears the buffers once the loop exits, so the next button press starts building
            // from empty strings.
            BULIDCMD_BUFFER  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 123;
            BUILDSTREAM  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 124;
            BUILDCMDTEXT  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 125;
            TXBUFFER  .UpdateValue ( ""  ) ; 
            
            }
            
        /// <summary>
        /// Wait body: sends one queued command. It first takes the wait off the module's wait list,
        /// then removes the leading command from BUILDCMD and republishes what remains.
        /// </summary>
        public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 112;
                // Remove returns the text through the first ">" and deletes it from BUILDCMD. With
                // BUILDCMD "P02I04>P05I04>", CMDTX_TRASH becomes "P02I04>" and BUILDCMD becomes
                // "P05I04>".
                CMDTX_TRASH  .UpdateValue ( Functions.Remove ( ">" , BUILDCMD, (int)( 1 ) )  ) ; 
                __context__.SourceCodeLine = 113;
                // FLAGIP chooses the line ending. Left drops the trailing ">", giving "P02I04"
                // plus CR LF when FLAGIP is high, or plus CR alone when it is low.
                if ( Functions.TestForTrue  ( ( FLAGIP  .Value)  ) ) 
                    {
                    __context__.SourceCodeLine = 114;
                    CMDTX  .UpdateValue ( Functions.Left ( CMDTX_TRASH ,  (int) ( (Functions.Length( CMDTX_TRASH ) - 1) ) ) + "\u000D\u000A"  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 116;
                    CMDTX  .UpdateValue ( Functions.Left ( CMDTX_TRASH ,  (int) ( (Functions.Length( CMDTX_TRASH ) - 1) ) ) + "\u000D"  ) ; 
                    }
                
                __context__.SourceCodeLine = 118;
                // Shows the remaining queue, then trims BUILDCMDTEXT to one less than the
                // remaining queue's length.
                BULIDCMD_BUFFER  .UpdateValue ( BUILDCMD  ) ; 
                __context__.SourceCodeLine = 119;
                TXBUFFER  .UpdateValue ( Functions.Left ( BUILDCMDTEXT ,  (int) ( (Functions.Length( BUILDCMD ) - 1) ) )  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        }
            
        /// <summary>
        /// Resets one input's selection: its feedback, its analog indicator, its toggle flag and
        /// the shared FLAGINPUT. GETNUMCHAR calls it after a route is built, so that input must be
        /// pressed again before the next route.
        /// </summary>
        private void SETCLEARFB_INPUT (  SplusExecutionContext __context__, ushort INDEX ) 
            { 
            
            __context__.SourceCodeLine = 129;
            INPUT_FB [ INDEX]  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 130;
            IINPUT [ INDEX]  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 131;
            FLAGTOGGLEINPUT [ (int)( INDEX )] = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 132;
            FLAGINPUT = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Output counterpart of SETCLEARFB_INPUT. It deselects one output and lowers FLAGOUTPUT.
        /// </summary>
        private void SETCLEARFB_OUTPUT (  SplusExecutionContext __context__, ushort INDEX ) 
            { 
            
            __context__.SourceCodeLine = 136;
            OUTPUT_FB [ INDEX]  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 137;
            IOUTPUT [ INDEX]  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 138;
            FLAGTOGGLEOUTPUT [ (int)( INDEX )] = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 139;
            FLAGOUTPUT = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Appends one route command for the given output and input numbers. Both numbers are
        /// zero-padded to two digits, so output 3 and input 12 append "P03I12&gt;" to BUILDSTREAM
        /// and "P03I12 " to BUILDCMDTEXT. It also deselects that input and output.
        /// </summary>
        private CrestronString GETNUMCHAR (  SplusExecutionContext __context__, ushort OUTPUT , ushort INPUT ) 
            { 
            CrestronString STROUT;
            CrestronString STRIN;
            STROUT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            STRIN  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            __context__.SourceCodeLine = 145;
            // Values below 10 get a leading "0". Indices here run from 1 to 16, so every field is
            // exactly two characters.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTPUT < 10 ))  ) ) 
                { 
                __context__.SourceCodeLine = 147;
                STROUT  .UpdateValue ( "0" + Functions.ItoA (  (int) ( OUTPUT ) )  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 151;
                STROUT  .UpdateValue ( Functions.ItoA (  (int) ( OUTPUT ) )  ) ; 
                } 
            
            __context__.SourceCodeLine = 154;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INPUT < 10 ))  ) ) 
                { 
                __context__.SourceCodeLine = 156;
                STRIN  .UpdateValue ( "0" + Functions.ItoA (  (int) ( INPUT ) )  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 160;
                STRIN  .UpdateValue ( Functions.ItoA (  (int) ( INPUT ) )  ) ; 
                } 
            
            __context__.SourceCodeLine = 162;
            // Deselection happens before the text is appended. The route is built from the passed
            // numbers, not from the flags being cleared.
            SETCLEARFB_INPUT (  __context__ , (ushort)( INPUT )) ; 
            __context__.SourceCodeLine = 163;
            SETCLEARFB_OUTPUT (  __context__ , (ushort)( OUTPUT )) ; 
            __context__.SourceCodeLine = 165;
            BUILDSTREAM  .UpdateValue ( BUILDSTREAM + "P" + STROUT + "I" + STRIN + ">"  ) ; 
            __context__.SourceCodeLine = 166;
            BUILDCMDTEXT  .UpdateValue ( BUILDCMDTEXT + "P" + STROUT + "I" + STRIN + " "  ) ; 
            __context__.SourceCodeLine = 168;
            return ( BUILDSTREAM ) ; 
            
            }
            
        /// <summary>
        /// Builds route commands pairing every toggled output, in ascending order, with one input.
        /// For example, outputs 2 and 5 toggled with input 4 give "P02I04&gt;P05I04&gt;". Commands
        /// are appended to whatever BUILDSTREAM already holds, and the stream is also shown on
        /// BULIDCMD_BUFFER.
        /// </summary>
        private CrestronString GETBUILDSTRINGSWITCH (  SplusExecutionContext __context__, ushort OUTPUT , ushort INPUT ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 173;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)16;
            int __FN_FORSTEP_VAL__1 = (int)1;
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 175;
                // Any nonzero flag counts as toggled. Each match is cleared here as well as inside
                // GETNUMCHAR.
                if ( Functions.TestForTrue  ( ( FLAGTOGGLEOUTPUT[ I ])  ) ) 
                    { 
                    __context__.SourceCodeLine = 177;
                    // The OUTPUT argument is overwritten per match, so the caller's output number
                    // does not limit which outputs are routed.
                    OUTPUT = (ushort) ( I ) ; 
                    __context__.SourceCodeLine = 178;
                    GETNUMCHAR (  __context__ , (ushort)( I ), (ushort)( INPUT ))  ; 
                    __context__.SourceCodeLine = 179;
                    FLAGTOGGLEOUTPUT [ I] = (ushort) ( 0 ) ; 
                    } 
                
                __context__.SourceCodeLine = 173;
                } 
            
            __context__.SourceCodeLine = 182;
            // Both selection flags drop after the loop, so another route needs a fresh input
            // press.
            FLAGOUTPUT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 183;
            FLAGINPUT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 184;
            BULIDCMD_BUFFER  .UpdateValue ( BUILDSTREAM  ) ; 
            __context__.SourceCodeLine = 185;
            return ( BUILDSTREAM ) ; 
            
            }
            
        /// <summary>
        /// Replaces BUILDSTREAM with a single power command: "PON&gt;" when STATE is 1, and
        /// "POFF&gt;" for any other value. BUILDCMDTEXT is left untouched.
        /// </summary>
        private CrestronString GETBUILDSTRINGPOWER (  SplusExecutionContext __context__, ushort STATE ) 
            { 
            
            
            __context__.SourceCodeLine = 189;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATE == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 191;
                BUILDSTREAM  .UpdateValue ( "PON>"  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 195;
                BUILDSTREAM  .UpdateValue ( "POFF>"  ) ; 
                } 
            
            __context__.SourceCodeLine = 197;
            return ( BUILDSTREAM ) ; 
            
            }
            
        /// <summary>
        /// Builds a disconnect command for every output toggled exactly 1, pairing it with input
        /// "00". For example, output 12 gives "P12I00&gt;". Each matching output is deselected and
        /// its indicators lowered. The text goes to both BUILDSTREAM and BUILDCMDTEXT, each entry
        /// ending in "&gt;".
        /// </summary>
        private CrestronString SETBUILDSTRINGCLEAROUT (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            CrestronString TEMP2;
            TEMP2  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            __context__.SourceCodeLine = 204;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)16;
            int __FN_FORSTEP_VAL__1 = (int)1;
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 206;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FLAGTOGGLEOUTPUT[ I ] == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 208;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( I < 10 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 210;
                        TEMP2  .UpdateValue ( "0" + Functions.ItoA (  (int) ( I ) )  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 214;
                        TEMP2  .UpdateValue ( Functions.ItoA (  (int) ( I ) )  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 216;
                    FLAGTOGGLEOUTPUT [ I] = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 217;
                    FLAGOUTPUT = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 219;
                    IOUTPUT [ I]  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 220;
                    OUTPUT_FB [ I]  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 222;
                    // Appending rather than replacing lets several toggled outputs be disconnected
                    // by one queued chain.
                    BUILDSTREAM  .UpdateValue ( BUILDSTREAM + "P" + TEMP2 + "I00" + ">"  ) ; 
                    __context__.SourceCodeLine = 223;
                    BUILDCMDTEXT  .UpdateValue ( BUILDCMDTEXT + "P" + TEMP2 + "I00" + ">"  ) ; 
                    } 
                
                __context__.SourceCodeLine = 204;
                } 
            
            __context__.SourceCodeLine = 227;
            return ( BUILDSTREAM ) ; 
            
            }
            
        /// <summary>
        /// Dispatches on CMDTYPE: 1 builds route commands, 2 a power command and 3 disconnect
        /// commands. Any other value leaves BUILDSTREAM unchanged. Only type 3 sends from here.
        /// Types 1 and 2 leave sending to the caller through BUILDCMD and SETCOMMANDTX.
        /// </summary>
        private CrestronString GETBUILDSTRING (  SplusExecutionContext __context__, ushort CMDTYPE , ushort OUTPUT , ushort INPUT , ushort STATE ) 
            { 
            
            
            __context__.SourceCodeLine = 234;
            int __SPLS_TMPVAR__SWTCH__177 = ((int)CMDTYPE);
            
            if ( Functions.TestForTrue  ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__177 == 1) )  ) 
                { 
                __context__.SourceCodeLine = 238;
                BUILDSTREAM  .UpdateValue ( GETBUILDSTRINGSWITCH (  __context__ , (ushort)( OUTPUT ), (ushort)( INPUT ))  ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__177 == 2) )  ) 
                { 
                __context__.SourceCodeLine = 242;
                BUILDSTREAM  .UpdateValue ( GETBUILDSTRINGPOWER (  __context__ , (ushort)( STATE ))  ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( Functions.BoolToInt( __SPLS_TMPVAR__SWTCH__177 == 3) )  ) 
                { 
                __context__.SourceCodeLine = 246;
                // Type 3 loads BUILDCMD and sends at once. SETCOMMANDTX empties BUILDSTREAM, so in
                // this case the method returns an empty string.
                BUILDCMD  .UpdateValue ( SETBUILDSTRINGCLEAROUT (  __context__  )  ) ; 
                __context__.SourceCodeLine = 247;
                SETCOMMANDTX (  __context__  ) ; 
                } 
            
                
            __context__.SourceCodeLine = 250;
            return ( BUILDSTREAM ) ; 
            
            }
            
        /// <summary>
        /// Raises one input's feedback and analog indicator to 1. Neither SETFB_INPUT nor
        /// SETFB_OUTPUT touches the toggle arrays or selection flags.
        /// </summary>
        private void SETFB_INPUT (  SplusExecutionContext __context__, ushort INDEX ) 
            { 
            
            __context__.SourceCodeLine = 255;
            INPUT_FB [ INDEX]  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 256;
            IINPUT [ INDEX]  .Value = (ushort) ( 1 ) ; 
            
            }
            
        private void SETFB_OUTPUT (  SplusExecutionContext __context__, ushort INDEX ) 
            { 
            
            __context__.SourceCodeLine = 260;
            OUTPUT_FB [ INDEX]  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 261;
            IOUTPUT [ INDEX]  .Value = (ushort) ( 1 ) ; 
            
            }
            
        /// <summary>
        /// Builds a command of the given type into BUILDCMD, with STATE fixed at 0, then sends it.
        /// The button handlers call it with type 1 to send routes.
        /// </summary>
        private void SETCOMMAND (  SplusExecutionContext __context__, ushort CMDTYPE , ushort POUTPUT , ushort PINPUT ) 
            { 
            
            __context__.SourceCodeLine = 266;
            BUILDCMD  .UpdateValue ( GETBUILDSTRING (  __context__ , (ushort)( CMDTYPE ), (ushort)( POUTPUT ), (ushort)( PINPUT ), (ushort)( 0 ))  ) ; 
            __context__.SourceCodeLine = 267;
            SETCOMMANDTX (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Radio-style input selection. It records whether INDEX was selected, clears all 16
        /// inputs, then stores the inverse. Pressing the selected input 3 turns everything off and
        /// sets FLAGINPUT to 0. Pressing input 5 while 3 is on leaves only 5 selected and sets
        /// FLAGINPUT to 1. INPUT_FB is not changed here, only IINPUT.
        /// </summary>
        private void GETTOGLEINPUT (  SplusExecutionContext __context__, ushort INDEX ) 
            { 
            ushort I = 0;
            ushort TOGLE = 0;
            
            
            __context__.SourceCodeLine = 272;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FLAGTOGGLEINPUT[ INDEX ] == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 274;
                TOGLE = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 277;
                TOGLE = (ushort) ( 0 ) ; 
                } 
            
            __context__.SourceCodeLine = 279;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)16;
            int __FN_FORSTEP_VAL__1 = (int)1;
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 281;
                FLAGTOGGLEINPUT [ I] = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 282;
                IINPUT [ I]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 279;
                } 
            
            __context__.SourceCodeLine = 284;
            // The saved state is restored and then logically negated, so the net effect is a flip
            // of INDEX alone after the other inputs are cleared.
            FLAGTOGGLEINPUT [ INDEX] = (ushort) ( TOGLE ) ; 
            __context__.SourceCodeLine = 285;
            FLAGTOGGLEINPUT [ INDEX] = (ushort) ( Functions.Not( FLAGTOGGLEINPUT[ INDEX] ) ) ; 
            __context__.SourceCodeLine = 286;
            IINPUT [ INDEX]  .Value = (ushort) ( FLAGTOGGLEINPUT[ INDEX ] ) ; 
            __context__.SourceCodeLine = 287;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FLAGTOGGLEINPUT[ INDEX ] == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 289;
                FLAGINPUT = (ushort) ( 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 293;
                FLAGINPUT = (ushort) ( 1 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Multi-select output toggle. It flips this output's flag and analog indicator, and copies
        /// the flag to OUTPUT_FB. Other outputs keep their state.
        /// </summary>
        private void GETTOGLEOUT (  SplusExecutionContext __context__, ushort INDEX ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 300;
            FLAGTOGGLEOUTPUT [ INDEX] = (ushort) ( Functions.Not( FLAGTOGGLEOUTPUT[ INDEX] ) ) ; 
            __context__.SourceCodeLine = 301;
            IOUTPUT [ INDEX]  .Value = (ushort) ( Functions.Not( IOUTPUT[ INDEX] .Value) ) ; 
            __context__.SourceCodeLine = 302;
            OUTPUT_FB [ INDEX]  .Value = (ushort) ( FLAGTOGGLEOUTPUT[ INDEX ] ) ; 
            __context__.SourceCodeLine = 303;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)16;
            int __FN_FORSTEP_VAL__1 = (int)1;
            // The scan only raises FLAGOUTPUT when some output is on. Turning the last output off
            // here does not lower it. Only SETCLEARFB_OUTPUT, GETBUILDSTRINGSWITCH and
            // SETBUILDSTRINGCLEAROUT reset it.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 305;
                if ( Functions.TestForTrue  ( ( FLAGTOGGLEOUTPUT[ I ])  ) ) 
                    { 
                    __context__.SourceCodeLine = 307;
                    FLAGOUTPUT = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 303;
                } 
            
            }
            
        /// <summary>
        /// Shared push handler for all 16 input buttons. The pressed index comes from
        /// GetLastModifiedArrayIndex. Any input press leaves clear mode.
        /// </summary>
        object INPUT_BNTS_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 314;
                INTCLEAR = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 315;
                CLEARBNT_FB  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 316;
                ICLEAR  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 317;
                // Index is 1 to 16, matching the 1-based arrays it is used with.
                PINPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 318;
                GETTOGLEINPUT (  __context__ , (ushort)( PINPUT )) ; 
                __context__.SourceCodeLine = 319;
                // A route is sent only when this press left an input selected and outputs are
                // already toggled. Toggling outputs first and the input last sends immediately.
                if ( Functions.TestForTrue  ( ( FLAGINPUT)  ) ) 
                    { 
                    __context__.SourceCodeLine = 321;
                    if ( Functions.TestForTrue  ( ( FLAGOUTPUT)  ) ) 
                        { 
                        __context__.SourceCodeLine = 323;
                        SETCOMMAND (  __context__ , (ushort)( 1 ), (ushort)( POUTPUT ), (ushort)( PINPUT ))  ; 
                        } 
                    
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Shared push handler for all 16 output buttons. With an input already selected, toggling an
    /// output on sends the route at once. With no input selected and clear mode on, toggled outputs
    /// are disconnected instead.
    /// </summary>
    object OUTPUT_BNTS_OnPush_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 330;
                POUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 331;
                GETTOGLEOUT (  __context__ , (ushort)( POUTPUT )) ; 
                __context__.SourceCodeLine = 332;
                if ( Functions.TestForTrue  ( ( FLAGINPUT)  ) ) 
                    { 
                    __context__.SourceCodeLine = 334;
                    if ( Functions.TestForTrue  ( ( FLAGOUTPUT)  ) ) 
                        { 
                        __context__.SourceCodeLine = 336;
                        SETCOMMAND (  __context__ , (ushort)( 1 ), (ushort)( POUTPUT ), (ushort)( PINPUT ))  ; 
                        } 
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 341;
                    // In clear mode each output press, once toggled on, is sent as a "PnnI00>"
                    // command immediately and then deselected.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (INTCLEAR == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 343;
                        GETBUILDSTRING (  __context__ , (ushort)( 3 ), (ushort)( 0 ), (ushort)( 0 ), (ushort)( 0 ))  ; 
                        } 
                    
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Clears every input selection, then builds and sends "PON&gt;". Output selections are kept.
    /// </summary>
    object ONBNT_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                ushort I = 0;
                
                __context__.SourceCodeLine = 350;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)16;
                int __FN_FORSTEP_VAL__1 = (int)1;
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 352;
                    FLAGTOGGLEINPUT [ I] = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 353;
                    IINPUT [ I]  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 350;
                    } 
                FLAGINPUT = (ushort) ( 0 ) ; 
                
                __context__.SourceCodeLine = 356;
                // STATE 1 selects the on command in GETBUILDSTRINGPOWER.
                BUILDCMD  .UpdateValue ( GETBUILDSTRING (  __context__ , (ushort)( 2 ), (ushort)( 0 ), (ushort)( 0 ), (ushort)( 1 ))  ) ; 
                __context__.SourceCodeLine = 357;
                SETCOMMANDTX (  __context__  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Same as the on handler but with STATE 0, which builds "POFF&gt;".
    /// </summary>
    object OFFBNT_OnPush_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                ushort I = 0;
                
                __context__.SourceCodeLine = 363;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)16;
                int __FN_FORSTEP_VAL__1 = (int)1;
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 365;
                    FLAGTOGGLEINPUT [ I] = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 366;
                    IINPUT [ I]  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 363;
                    } 
                FLAGINPUT = (ushort) ( 0 ) ; 
                
                __context__.SourceCodeLine = 368;
                BUILDCMD  .UpdateValue ( GETBUILDSTRING (  __context__ , (ushort)( 2 ), (ushort)( 0 ), (ushort)( 0 ), (ushort)( 0 ))  ) ; 
                __context__.SourceCodeLine = 369;
                SETCOMMANDTX (  __context__  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Toggles clear mode and mirrors it on CLEARBNT_FB and ICLEAR. It drops every input selection,
    /// since routes and disconnects are exclusive. When clear mode turns on with outputs already
    /// toggled, it sends a disconnect for each one.
    /// </summary>
    object CLEARBNT_OnPush_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                ushort I = 0;
                
                __context__.SourceCodeLine = 376;
                INTCLEAR = (ushort) ( Functions.Not( INTCLEAR ) ) ; 
                __context__.SourceCodeLine = 377;
                CLEARBNT_FB  .Value = (ushort) ( INTCLEAR ) ; 
                __context__.SourceCodeLine = 378;
                ICLEAR  .Value = (ushort) ( INTCLEAR ) ; 
                __context__.SourceCodeLine = 379;
                FLAGINPUT = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 380;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)16;
                int __FN_FORSTEP_VAL__1 = (int)1;
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 382;
                    FLAGTOGGLEINPUT [ I] = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 383;
                    IINPUT [ I]  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 380;
                    } 
                
                __context__.SourceCodeLine = 385;
                // ICLEAR is set again from INTCLEAR after the input reset, so it ends equal to
                // INTCLEAR either way.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (INTCLEAR == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 387;
                    ICLEAR  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 391;
                    ICLEAR  .Value = (ushort) ( 0 ) ; 
                    } 
                
                __context__.SourceCodeLine = 393;
                ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__2 = (ushort)16;
                int __FN_FORSTEP_VAL__2 = (int)1;
                for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 395;
                    FLAGTOGGLEINPUT [ I] = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 396;
                    IINPUT [ I]  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 393;
                    } 
                
                __context__.SourceCodeLine = 399;
                // The check tests each of outputs 1 to 16 for a nonzero toggle. If none is
                // selected, turning clear mode on only arms it for later output presses.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( FLAGTOGGLEOUTPUT[1] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[2] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[3] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[4] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[5] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[6] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[7] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[8] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[9] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[10] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[11] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[12] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[13] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[14] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[15] )  ||  Functions.TestForTrue( FLAGTOGGLEOUTPUT[16] ) ))  ) ) 
                    {
                    __context__.SourceCodeLine = 405;
                    if ( Functions.TestForTrue  ( ( INTCLEAR)  ) ) 
                        {
                        __context__.SourceCodeLine = 406;
                        GETBUILDSTRING (  __context__ , (ushort)( 3 ), (ushort)( 0 ), (ushort)( 0 ), (ushort)( 0 ))  ; 
                        }
                    
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Replaces, rather than appends to, the build buffers with a fixed login string ending in
    /// "&gt;", then sends it through the same queue as other commands.
    /// </summary>
    object USERNAMEBNT_OnPush_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 412;
                BUILDCMD  .UpdateValue ( "admin>"  ) ; 
                __context__.SourceCodeLine = 414;
                BUILDCMDTEXT  .UpdateValue ( "admin>"  ) ; 
                __context__.SourceCodeLine = 415;
                SETCOMMANDTX (  __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Same pattern as the username handler, using a fixed credential string ending in "&gt;".
    /// </summary>
    object PASSWORDBNT_OnPush_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 419;
                BUILDCMD  .UpdateValue ( "YOUR_PASSWORD>"  ) ; 
                __context__.SourceCodeLine = 421;
                BUILDCMDTEXT  .UpdateValue ( "YOUR_PASSWORD>"  ) ; 
                __context__.SourceCodeLine = 422;
                SETCOMMANDTX (  __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Sends the fixed "q&gt;" command through the queue, overwriting anything already built.
    /// </summary>
    object ENDSESSIONBNT_OnPush_7 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 426;
                BUILDCMD  .UpdateValue ( "q>"  ) ; 
                __context__.SourceCodeLine = 429;
                BUILDCMDTEXT  .UpdateValue ( "q>"  ) ; 
                __context__.SourceCodeLine = 430;
                SETCOMMANDTX (  __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Runs the reply parser each time new text arrives on CMDRX.
    /// </summary>
    object CMDRX_OnChange_8 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 436;
                GETCOMMANDRX (  __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
 /// <summary>
 /// Startup does nothing beyond creating the execution context. All behavior comes from the
 /// handlers registered in LogosSplusInitialize.
 /// </summary>
 public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
		
        
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Size 17 lets indices 1 to 16 match button numbers directly, leaving index 0 unused.
        FLAGTOGGLEOUTPUT  = new ushort[ 17 ];
        FLAGTOGGLEINPUT  = new ushort[ 17 ];
        FLAGINPUTS  = new ushort[ 17 ];
        FLAGOUTPUTS  = new ushort[ 17 ];
        SUFFIXCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        // 400 characters holds a full chain of 16 route commands, each 7 characters, 112 in total.
        BUILDSTREAM  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 400, this );
        BUILDCMDTEXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 400, this );
        BUILDCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 400, this );
        CMDTX_TRASH  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
        
        FLAGIP = new Crestron.Logos.SplusObjects.DigitalInput( FLAGIP__DigitalInput__, this );
        m_DigitalInputList.Add( FLAGIP__DigitalInput__, FLAGIP );
        
        ONBNT = new Crestron.Logos.SplusObjects.DigitalInput( ONBNT__DigitalInput__, this );
        m_DigitalInputList.Add( ONBNT__DigitalInput__, ONBNT );
        
        OFFBNT = new Crestron.Logos.SplusObjects.DigitalInput( OFFBNT__DigitalInput__, this );
        m_DigitalInputList.Add( OFFBNT__DigitalInput__, OFFBNT );
        
        CLEARBNT = new Crestron.Logos.SplusObjects.DigitalInput( CLEARBNT__DigitalInput__, this );
        m_DigitalInputList.Add( CLEARBNT__DigitalInput__, CLEARBNT );
        
        USERNAMEBNT = new Crestron.Logos.SplusObjects.DigitalInput( USERNAMEBNT__DigitalInput__, this );
        m_DigitalInputList.Add( USERNAMEBNT__DigitalInput__, USERNAMEBNT );
        
        PASSWORDBNT = new Crestron.Logos.SplusObjects.DigitalInput( PASSWORDBNT__DigitalInput__, this );
        m_DigitalInputList.Add( PASSWORDBNT__DigitalInput__, PASSWORDBNT );
        
        ENDSESSIONBNT = new Crestron.Logos.SplusObjects.DigitalInput( ENDSESSIONBNT__DigitalInput__, this );
        m_DigitalInputList.Add( ENDSESSIONBNT__DigitalInput__, ENDSESSIONBNT );
        
        // Array elements are created at i+1 so the arrays are 1-based. Each element gets its own
        // join number, base plus i, and the array base is passed so one handler can serve the
        // whole array.
        INPUT_BNTS = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            INPUT_BNTS[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INPUT_BNTS__DigitalInput__ + i, INPUT_BNTS__DigitalInput__, this );
            m_DigitalInputList.Add( INPUT_BNTS__DigitalInput__ + i, INPUT_BNTS[i+1] );
        }
        
        OUTPUT_BNTS = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            OUTPUT_BNTS[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTPUT_BNTS__DigitalInput__ + i, OUTPUT_BNTS__DigitalInput__, this );
            m_DigitalInputList.Add( OUTPUT_BNTS__DigitalInput__ + i, OUTPUT_BNTS[i+1] );
        }
        
        CLEARBNT_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CLEARBNT_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CLEARBNT_FB__DigitalOutput__, CLEARBNT_FB );
        
        OUTPUT_FB = new InOutArray<DigitalOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            OUTPUT_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTPUT_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTPUT_FB__DigitalOutput__ + i, OUTPUT_FB[i+1] );
        }
        
        INPUT_FB = new InOutArray<DigitalOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            INPUT_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( INPUT_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( INPUT_FB__DigitalOutput__ + i, INPUT_FB[i+1] );
        }
        
        ICLEAR = new Crestron.Logos.SplusObjects.AnalogOutput( ICLEAR__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( ICLEAR__AnalogSerialOutput__, ICLEAR );
        
        IINPUT = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            IINPUT[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IINPUT__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( IINPUT__AnalogSerialOutput__ + i, IINPUT[i+1] );
        }
        
        IOUTPUT = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            IOUTPUT[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IOUTPUT__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( IOUTPUT__AnalogSerialOutput__ + i, IOUTPUT[i+1] );
        }
        
        CURRENTDISPLAY = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            CURRENTDISPLAY[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENTDISPLAY__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( CURRENTDISPLAY__AnalogSerialOutput__ + i, CURRENTDISPLAY[i+1] );
        }
        
        CMDTX = new Crestron.Logos.SplusObjects.StringOutput( CMDTX__AnalogSerialOutput__, this );
        m_StringOutputList.Add( CMDTX__AnalogSerialOutput__, CMDTX );
        
        CMDTX_DEBUG = new Crestron.Logos.SplusObjects.StringOutput( CMDTX_DEBUG__AnalogSerialOutput__, this );
        m_StringOutputList.Add( CMDTX_DEBUG__AnalogSerialOutput__, CMDTX_DEBUG );
        
        BULIDCMD_BUFFER = new Crestron.Logos.SplusObjects.StringOutput( BULIDCMD_BUFFER__AnalogSerialOutput__, this );
        m_StringOutputList.Add( BULIDCMD_BUFFER__AnalogSerialOutput__, BULIDCMD_BUFFER );
        
        TXBUFFER = new Crestron.Logos.SplusObjects.StringOutput( TXBUFFER__AnalogSerialOutput__, this );
        m_StringOutputList.Add( TXBUFFER__AnalogSerialOutput__, TXBUFFER );
        
        // CMDRX buffers at most 50 characters of reply text between parses.
        CMDRX = new Crestron.Logos.SplusObjects.BufferInput( CMDRX__AnalogSerialInput__, 50, this );
        m_StringInputList.Add( CMDRX__AnalogSerialInput__, CMDRX );
        
        
        // The wait delegate must exist before any button press, since SETCOMMANDTX passes it to
        // CreateWait.
        __SPLS_TMPVAR__WAITLABEL_1___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn);
        
        
        // One handler instance per element, all pointing at the same method. The handler tells the
        // buttons apart by the modified array index.
        for( uint i = 0; i < 16; i++ )
            INPUT_BNTS[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INPUT_BNTS_OnPush_0, false ) );
            
        for( uint i = 0; i < 16; i++ )
            OUTPUT_BNTS[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTPUT_BNTS_OnPush_1, false ) );
            
        ONBNT.OnDigitalPush.Add( new InputChangeHandlerWrapper( ONBNT_OnPush_2, false ) );
        OFFBNT.OnDigitalPush.Add( new InputChangeHandlerWrapper( OFFBNT_OnPush_3, false ) );
        CLEARBNT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEARBNT_OnPush_4, false ) );
        USERNAMEBNT.OnDigitalPush.Add( new InputChangeHandlerWrapper( USERNAMEBNT_OnPush_5, false ) );
        PASSWORDBNT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PASSWORDBNT_OnPush_6, false ) );
        ENDSESSIONBNT.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENDSESSIONBNT_OnPush_7, false ) );
        CMDRX.OnSerialChange.Add( new InputChangeHandlerWrapper( CMDRX_OnChange_8, false ) );
        
        // The NVRAM structure has no fields, so nothing is kept across restarts.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes instance name, reference ID and string encoding to the base object.
    /// </summary>
    public UserModuleClass_BELRORO ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, in the integer form the other helpers use.
    /// </summary>
    public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
    
    
    /// <summary>
    /// NVRAM container with no members, registered with the base object in LogosSplusInitialize.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
        
        
    }
    
    
    /// <summary>
    /// Wraps CEvent so Reset, Set and Wait report success as 1 and failure as 0 instead of bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
    
    	public int Reset() { return base.Reset() ? 1 : 0; }
    
    	public int Set() { return base.Set() ? 1 : 0; }
    
    	public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    
    /// <summary>
    /// Wraps CMutex so WaitForMutex reports 1 on success and 0 otherwise.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
    
    	public void ReleaseMutex() { base.ReleaseMutex(); }
    
    	public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }

    }
}
