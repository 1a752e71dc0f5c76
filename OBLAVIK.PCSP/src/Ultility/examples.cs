/*
 * Builds and returns, as one string, a pacemaker model written in a CSP-style process notation
 * that has guarded choices, atomic updates in braces and LTL assertions. The model first declares
 * global variables, then a System process that runs an environment process and the pacemaker
 * controller in parallel, moving simulated time forward by Steptime until env_simTime. On each
 * step the environment picks a sensed chamber, a pulse and an activity level. The rate controller
 * may then change the pacing interval, and the heart controller, chosen by mode, either paces or
 * records a sensed event. Assertions at the end bound the gaps between the recorded atrial and
 * ventricular event times. The C# code only assembles the text and never parses or checks it.
 */
using System.Linq;
using System.Text;

namespace OBLAVIK.PCSP.Ultility
{
    /// <summary>
    /// Static holder for example model text; the method shown needs no instance and keeps no state
    /// between calls.
    /// </summary>
    public class Examples
    {
        /// <summary>
        /// Load the PaceMaker model
        /// </summary>               
        public static string LoadPaceMaker()
        {
            // Each AppendLine call ends one line of model text, so a // inside a string comments
            // out only the rest of that model line. The model's own comments and tab padding are
            // copied into the returned text unchanged.
            StringBuilder modelDescription = new StringBuilder();
            modelDescription.AppendLine("// *The amount of time we want to stimulate. Each cycles takes 50ms, so we stimulate for 400 cycles.");
            modelDescription.AppendLine("// *We can change this value for longer or shorter for stimulate process.");
            // Time runs while currentTime is below this bound and each pass adds Steptime, so 2000
            // and 5 give 400 passes, at currentTime 0 through 1995, before the environment stops
            // offering sensor data.
            modelDescription.AppendLine("var env_simTime =2000;\t\t        \t");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("var Steptime = 5;\t\t\t\t\t\t\t// The step time of every loop.");
            // Every timing check below reads currentTime, and only IncreaseTime changes it, once
            // per pass after both controllers have run.
            modelDescription.AppendLine("var currentTime = 0;\t\t\t        \t// Variable keeps track the time of the system");
            // heartCon_Step dispatches on this value with guards for 0 to 3. env_GetactivityData,
            // increaseRate and decreaseRate also branch on it, so mode 3 alone varies activity and
            // ramps the rate gradually.
            modelDescription.AppendLine("var mode = 2;\t\t\t\t            \t// The mode of the Pacemaker, 0 is OFF, 1 is VVI, 2 is DDD, 3 is DDDR");
            // The timer paths wait this long after the latest ventricular time (VVI) or atrial
            // time (DDD, DDDR). With currentAtrial starting at -150 and interval at 1000, the
            // first timer-driven atrial pace is due at currentTime 850.
            modelDescription.AppendLine("var interval = 1000;\t\t\t        \t// The interval between pulses to achieve the expected rate");
            // Outside mode 3 the environment reports activity equal to this value, so activity
            // alone triggers neither the greater-than nor the less-than branch of
            // rateCon_ControlRate.
            modelDescription.AppendLine("var threshold = 4;\t\t\t        \t\t// The value the accelerometer sensor output shall exceed before the pacemakers rate is affected by activity data");
            // Each write to this array in the model puts 1 in slot 0 for ventricular updates and 0
            // for atrial ones. Slot 1 gets 0 on the timer-driven paths and 1 on the sensed paths,
            // and slot 2 gets currentTime. Before each overwrite the old slot 2 and slot 0 are
            // copied into heartCon_lastPulse and heartCon_lastPulseType.
            modelDescription.AppendLine("var env_outlines = [0,0,0];\t\t    \t\t// The output of the system includes [Pulse, Chamber, Time]");
            // env_Getsense, env_Getchamber and env_GetactivityData set their variables in both
            // branches before getdata copies them, so the controllers never read these starting
            // values.
            modelDescription.AppendLine("var env_sense = 1;\t\t\t           \t\t// The sense of the input (NONE or PULSE)");
            modelDescription.AppendLine("var env_chamber = 0;\t\t            \t// The chamber of the input (Atria or Ventricle)");
            modelDescription.AppendLine("var env_activityData = 4;\t\t    \t\t// The output of the accelerometer is defined as a value from 0 to 7 (0 is very low, 7 is very high and 4 is medium)");
            modelDescription.AppendLine("var leadAtria_scheduleTime = 0;  \t\t\t// The time we schedule to discharge a pulse at Atria");
            modelDescription.AppendLine("var leadAtria_schedulePulse = [0, 0];\t\t// The time and kind of pulse we schedule to discharge at Atria");
            modelDescription.AppendLine("var leadVentricle_scheduleTime = 0;\t\t\t// The time we schedule to discharge a pulse at Ventricle");
            modelDescription.AppendLine("var leadVentricle_schedulePulse = [0, 0];\t// The time and kind of pulse we schedule to discharge at Ventricle");
            // Slot 0 is the chamber and slot 1 the sense. The heart controller treats [1,1] as a
            // ventricular sense and [0,1] as an atrial sense, and any pair with slot 1 at 0 takes
            // the timer path.
            modelDescription.AppendLine("var heartCon_sensed = [0,0];\t        \t// The last sense for each chamber was kept track by an array with two elements [Chamber, Sense]");
            modelDescription.AppendLine("var rateCon_sensed = 4;\t\t        \t\t// The variable keeps track the last accelerometer value (1 is VERY LOW, 4 is MEDIUM, 7 is VERY HIGH)");
            modelDescription.AppendLine("var heartCon_lastPulse = 0;\t\t\t\t\t// The variable keeps track the last pulse");
            // The starting values give a gap of 500 between ventricular times (-1000 to -500) and
            // 850 between atrial times (-1000 to -150), so e1 to e4 all hold in the initial state.
            modelDescription.AppendLine("var heartCon_lastVentricle = -1000;\t\t\t// The time of last Ventrical\t");
            modelDescription.AppendLine("var heartCon_lastAtrial = -1000;\t\t\t// The time of last Atrial");
            modelDescription.AppendLine("var heartCon_lastPulseType = 0;\t\t\t\t// The type of last pulse");
            // With currentVentricle at -500, checkFixAVDelay's second test (gap at least
            // intervalURL 500) passes from currentTime 0. With currentAtrial at -150, its first
            // test (-150 + 150 == 0) also matches at 0, so a fixed-delay ventricular pace can fire
            // on the very first step.
            modelDescription.AppendLine("var heartCon_currentVentricle = -500;\t\t// The time of latest Ventrical pulse");
            modelDescription.AppendLine("var heartCon_currentAtrial = -150;\t\t\t// The time of latest Artial pulse");
            // checkFixAVDelay tests currentAtrial + fixAV against currentTime by equality, and
            // every event time is a multiple of Steptime. The delayed pace can only fire while
            // this value stays a multiple of Steptime (5).
            modelDescription.AppendLine("var fixAV = 150;\t\t\t            \t// Programmable period from an atrial event to a ventricular pace");
            modelDescription.AppendLine("var intervalLRL = 1000;\t        \t\t\t// Lower Rate Limit: Number of pace pulses delivered per minute in the absence of sensed activity in an interval starting at a paced event");
            modelDescription.AppendLine("var intervalMSR = 500;\t\t        \t\t// Maximum Sensor Rate: Maximum pacing rate allowed as a result of accelerometer control");
            // checkVRP sets bVRP to 1 only once at least VRP has passed since the latest
            // ventricular time. For example, after a ventricular event at 500, senses before 820
            // leave bVRP at 0.
            modelDescription.AppendLine("var VRP = 320;\t\t\t\t\t\t\t\t// Ventrical Refractory Period: time interval following a ventricular event during which time ventricular senses shall not inhibit nor trigger pacing.");
            // checkARP works the same way on the atrial time. After an atrial event at 850, atrial
            // senses before 1100 leave bARP at 0 and are not recorded.
            modelDescription.AppendLine("var ARP = 250;\t\t\t\t\t\t\t\t// Atrial Refractory Period: this is the time interval following an atrial event during which time atrial events shall not inhibit or trigger pacing");
            // checkPVARP compares against PVA rather than this variable. After each accepted
            // ventricular sense, checksubPVC copies either PVARP or EPVARP into PVA.
            modelDescription.AppendLine("var PVARP = 250;\t\t\t\t\t\t\t// Post Ventricular Atrial Refractory Period: time interval following a ventricular event when an atrial cardiac event shall not 1. inhibit an atrial pace 2. trigger a ventricular pace, available to modes with atrial sensing");
            modelDescription.AppendLine("var EPVARP = 0;\t\t\t\t\t\t\t\t");
            // bARP, bVRP and bPVARP hold 0 or 1. Every path writes them through checkARP, checkVRP
            // or checkPVARP just before the sub-process that reads them, so their values only
            // matter within the same step.
            modelDescription.AppendLine("var bARP = 0;");
            modelDescription.AppendLine("var bVRP = 0;");
            modelDescription.AppendLine("var bPVARP = 0;");
            // bPVC and lastIsEPVA let checksubPVC alternate PVA. The first of back-to-back
            // ventricular updates takes EPVARP and sets lastIsEPVA, and the next takes PVARP.
            modelDescription.AppendLine("var bPVC = 0;");
            // bdetectATR takes three values: -1 while an ATR window is still counting, and 1 or 0
            // when a window closes. checksubATR changes fallback only on 1 or 0.
            modelDescription.AppendLine("var bdetectATR = 0;");
            // PVA starts at 0, so until the first accepted ventricular sense, checkPVARP passes
            // whenever currentTime is not before currentVentricle.
            modelDescription.AppendLine("var PVA = 0;");
            modelDescription.AppendLine("var lastIsEPVA = 0;");
            // checksubATR sets fallback. While it is 1, rateCon_ControlRate always goes to
            // decreaseRate, whatever the activity reading.
            modelDescription.AppendLine("var fallback = 0;");
            // detectATR counts this down once per accepted atrial sense and subdetectATR resets it
            // to 20 when it reaches 0. A window therefore spans 20 such senses, and the first 19
            // of them can add to ATRnum.
            modelDescription.AppendLine("var ATRduration = 20;");
            modelDescription.AppendLine("var intervalURL = 500;");
            // ATRnum must exceed Atthreshold, so with 15 at least 16 of the 19 counted gaps must
            // be at most intervalURL for fallback to turn on.
            modelDescription.AppendLine("var ATRnum = 0;\t");
            modelDescription.AppendLine("var Atthreshold = 15;");
            // changeStatus is 1 while a mode 3 increase is ramping and 2 while a decrease is
            // ramping. Any non-zero value makes rateCon_Step run rate control even on steps
            // without a sensed pulse.
            modelDescription.AppendLine("var changeStatus = 0;");
            // FallbackFac, RecoFac and ReacFac are the per-step changes to interval. At 1, a ramp
            // from 1000 to intervalMSR 500 takes 500 steps, and a run has 400.
            modelDescription.AppendLine("var FallbackFac = 1;");
            modelDescription.AppendLine("var RecoFac = 1;");
            modelDescription.AppendLine("var ReacFac = 1;");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// The system is the parallel process of environment and pace maker system");
            // Both sides offer getSensorInfo and finishGetInfo, so parallel composition makes them
            // synchronise on those events. The controller cannot start a step until the
            // environment has produced its data. Once Valuation ends with endStimulation, the
            // controller has no partner for getSensorInfo and stops there.
            modelDescription.AppendLine("System() = Valuation() || Pacemaker_system();");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// The environment to get the information from the sensor");
            // Each pass produces one set of sensor data and then recurses. The bound is tested
            // before the data is made, so the last pass runs at currentTime 1995.
            modelDescription.AppendLine("Valuation() = \tifa (currentTime < env_simTime)");
            modelDescription.AppendLine("\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\tgetSensorInfo -> env_CreateSignal();finishGetInfo -> Valuation()");
            modelDescription.AppendLine("\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\tendStimulation -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t};");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// The CreateSignal process delivers stimuli to the different components");
            // The three readings are chosen first, then a single getdata event copies all of them
            // into the controller variables at once. The controller therefore never sees a reading
            // that is only partly updated.
            modelDescription.AppendLine("env_CreateSignal() = \tchecktime1 -> env_Getsense(); env_Getchamber(); env_GetactivityData(); ");
            modelDescription.AppendLine("\t\t\t\t\t\tgetdata{heartCon_sensed[0] = env_chamber; heartCon_sensed[1] = env_sense; rateCon_sensed = env_activityData;} -> Skip;");
            modelDescription.AppendLine("\t\t\t\t\t\t");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Get the mode of the pace maker");
            // Each [] branch is a choice between events, so any of the three modes may be picked
            // whenever this process runs.
            modelDescription.AppendLine("env_Getmode()\t\t\t=\tgetVVI{mode = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t[]\tgetDDD{mode = 2;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t[]\tgetDDDR{mode = 3;} -> Skip;");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Get the sense of the event ");
            // A pulse is reported only on multiples of 500, which in a 2000-long run means
            // currentTime 0, 500, 1000 and 1500. Every other step reports no sense.
            modelDescription.AppendLine("env_Getsense() \t\t\t= \tifa (currentTime % 500 == 0)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tgetSensePulse{env_sense = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tgetSenseNone{env_sense = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t};");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Get the chamber of the event");
            // The chamber is a free choice on every step, so both an atrial and a ventricular
            // sense are explored at each pulse time. On steps with no pulse the chosen chamber has
            // no effect, because the heart controller only tests the chamber together with a sense
            // of 1.
            modelDescription.AppendLine("env_Getchamber()\t\t=\tgetChamberAtria{env_chamber = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t[]\tgetChamberVentricle{env_chamber = 1;} -> Skip;");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Get the activity data of the event");
            // Only mode 3 offers a choice of three activity levels. Every other mode fixes
            // activity at threshold.
            modelDescription.AppendLine("env_GetactivityData()\t=\tifa (mode == 3)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tgetDataVeryLow{env_activityData = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t[]\tgetDataMedium{env_activityData = 4;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t[]\tgetDataVeryHigh{env_activityData = 7;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tgetData{env_activityData = threshold;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t};");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Time is stepped each time");
            // This is the only process that advances time, and the controller calls it once per
            // pass, after both step processes.
            modelDescription.AppendLine("IncreaseTime() = increaseTime{currentTime = currentTime + Steptime;} -> Skip;");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// The main process, starting the system stimulation controlling the time");
            modelDescription.AppendLine("// and system execution invoking the Step process on the system components");
            // Rate control runs before heart control in each step, so an interval changed by
            // rateCon_Step is already used by that step's pacing tests.
            modelDescription.AppendLine("Pacemaker_system() = getSensorInfo -> finishGetInfo ->");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\trateCon_Step(); ");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\theartCon_Step();");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tIncreaseTime();");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tPacemaker_system();");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// The right mode is chosen by the Pace process");
            // The guards pick the pace process that matches the current mode, and mode 0 only
            // emits checkModeOFF.
            modelDescription.AppendLine("heartCon_Step() = [mode == 1]checkModeVVI -> heartCon_PaceVVI()");
            modelDescription.AppendLine("\t\t\t\t[][mode == 2]checkModeDDD -> heartCon_PaceDDD()");
            modelDescription.AppendLine("\t\t\t\t[][mode == 3]checkModeDDDR -> heartCon_PaceDDDR()");
            modelDescription.AppendLine("\t\t\t\t[][mode == 0]checkModeOFF -> Skip;");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Pace in the VVI mode follows from specification discarding all the sensed activity and pacing each time interval");
            // A ventricular sense ([1,1]) goes through the VRP check. Any other input, including
            // an atrial sense, falls to the timer, which paces the ventricle once interval has
            // passed since the latest ventricular time. Starting from -500 with interval 1000, the
            // first pace comes at 500.
            modelDescription.AppendLine("heartCon_PaceVVI()\t= \tifa (heartCon_sensed[0] == 1 && heartCon_sensed[1] == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckPaceVVI -> checkVRP();heartCon_checkSubPaceVVI()");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tifa (interval + heartCon_currentVentricle <= currentTime)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckPaceVVI2 {heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\theartCon_lastVentricle = heartCon_currentVentricle;");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tenv_outlines[0] = 1;env_outlines[1] = 0;env_outlines[2] = currentTime; heartCon_currentVentricle = currentTime;\t\t\t\t\t\t\t\t");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t-> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckPaceVVI3 -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("");
            // Only a ventricular sense outside VRP is recorded, as [1,1,currentTime]. It restarts
            // the ventricular timer because currentVentricle moves to now, while a sense inside
            // VRP changes nothing.
            modelDescription.AppendLine("heartCon_checkSubPaceVVI()\t=\tifa (bVRP == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckSubPaceVVI\t{heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\theartCon_lastVentricle = heartCon_currentVentricle;");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tenv_outlines[0] = 1;env_outlines[1] = 1;env_outlines[2] = currentTime;heartCon_currentVentricle = currentTime;");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckSubPaceVVI2 -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t};");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// DDD mode provides triggered responses and discards refractory senses");
            // There are three cases: a ventricular sense, an atrial sense, or no sense. The
            // no-sense case drives the atrial timer and, on every step it does not pace, the fixed
            // AV delay check.
            modelDescription.AppendLine("heartCon_PaceDDD() = \tifa (heartCon_sensed[0] == 1 && heartCon_sensed[1] == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckPaceDDD -> checkVRP();heartCon_checkSubPaceDDD()");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tifa (heartCon_sensed[0] == 0 && heartCon_sensed[1] == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            // An atrial sense updates both the ARP and the post-ventricular flags first, because
            // heartCon_checkSubPaceDDD2 requires both to be 1.
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckPaceDDD2 -> checkARP();checkPVARP();heartCon_checkSubPaceDDD2()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            // The atrial timer runs from currentAtrial, so an accepted atrial sense also pushes
            // the next atrial pace back. With currentAtrial 850 and interval 1000, the next is due
            // at 1850.
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tifa (interval + heartCon_currentAtrial <= currentTime)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckPaceDDD3 {heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\theartCon_lastAtrial = heartCon_currentAtrial;");
            // The trailing // comments out the rest of this model line, so this atrial pace ends
            // in Skip. The ventricular follow-up comes from checkDDD3_2 calling checkFixAVDelay on
            // later steps: for an atrial pace at 850, that check matches at 1000.
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tenv_outlines[0] = 0;env_outlines[1] = 0;env_outlines[2] = currentTime;heartCon_currentAtrial = currentTime;} -> Skip// -> checkFixAVDelay()");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\t\tcheckDDD3_2 -> checkFixAVDelay()");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t \t}");
            modelDescription.AppendLine("\t\t\t\t\t\t };");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            // An accepted ventricular sense is recorded and then checkPVC updates PVA for later
            // atrial checks. A refractory sense goes to the fixed AV delay check instead, so that
            // step can still give the delayed ventricular pace.
            modelDescription.AppendLine("heartCon_checkSubPaceDDD() =\tifa (bVRP == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckSubPaceDDD {heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\theartCon_lastVentricle = heartCon_currentVentricle;");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tenv_outlines[0] = 1;env_outlines[1] = 1;env_outlines[2] = currentTime;heartCon_currentVentricle = currentTime;} -> checkPVC()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckSubPaceDDD_2 -> checkFixAVDelay()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t\t");
            // An atrial sense counts only when it is outside both ARP and the post-ventricular
            // window. An accepted one moves currentAtrial to now, which restarts the atrial timer
            // and the AV delay, and then feeds ATR detection.
            modelDescription.AppendLine("heartCon_checkSubPaceDDD2() = \tifa (bARP == 1 && bPVARP == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckSubPaceDDD2 {heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\theartCon_lastAtrial = heartCon_currentAtrial;");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tenv_outlines[0] = 0;env_outlines[1] = 1;env_outlines[2] = currentTime;heartCon_currentAtrial = currentTime;} -> checkATR()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t\tcheckSubPaceDDD2_2 -> checkFixAVDelay()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t};");
            modelDescription.AppendLine("\t\t\t\t\t\t");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Pace in the DDDR mode discards all the sensed activity and stimulates both atria and ventricle with a fixed delay each time interval");
            // heartCon_PaceDDDR and its sub-processes follow the DDD paths step for step under
            // different event names. What mode 3 changes lies in the rate processes, through
            // varied activity levels and gradual interval steps.
            modelDescription.AppendLine("heartCon_PaceDDDR() = \tifa (heartCon_sensed[0] == 1 && heartCon_sensed[1] == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckPaceDDDR -> checkVRP();heartCon_checkSubPaceDDDR()");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tifa (heartCon_sensed[0] == 0 && heartCon_sensed[1] == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckPaceDDDR2 -> checkARP();checkPVARP();heartCon_checkSubPaceDDDR2()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tifa (interval + heartCon_currentAtrial <= currentTime)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckPaceDDDR3 {heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\theartCon_lastAtrial = heartCon_currentAtrial;");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tenv_outlines[0] = 0;env_outlines[1] = 0;env_outlines[2] = currentTime;heartCon_currentAtrial = currentTime;} -> Skip// -> checkFixAVDelay()");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\t\tcheckDDDR3_2 -> checkFixAVDelay()");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t \t}");
            modelDescription.AppendLine("\t\t\t\t\t\t };");
            modelDescription.AppendLine("");
            // Same as heartCon_checkSubPaceDDD: record an accepted ventricular sense and update
            // PVA, or fall back to the fixed AV delay check.
            modelDescription.AppendLine("heartCon_checkSubPaceDDDR() = \tifa (bVRP == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckSubPaceDDDR {heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\theartCon_lastVentricle = heartCon_currentVentricle;");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tenv_outlines[0] = 1;env_outlines[1] = 1;env_outlines[2] = currentTime;heartCon_currentVentricle = currentTime;} -> checkPVC()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t\tcheckSubPaceDDDR_2 -> checkFixAVDelay()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t};");
            modelDescription.AppendLine("\t\t\t\t\t\t");
            // Same as heartCon_checkSubPaceDDD2: record the atrial sense and run ATR detection
            // only if both the ARP and PVARP flags are set.
            modelDescription.AppendLine("heartCon_checkSubPaceDDDR2() = \tifa (bARP == 1 && bPVARP == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckSubPaceDDDR2 {heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\theartCon_lastAtrial = heartCon_currentAtrial;");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tenv_outlines[0] = 0;env_outlines[1] = 1;env_outlines[2] = currentTime;heartCon_currentAtrial = currentTime;} -> checkATR()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t\tcheckSubPaceDDDR2_2 -> checkFixAVDelay()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t \t};");
            modelDescription.AppendLine("");
            // Example: with currentAtrial at -150, an atrial sense at 0 gives a gap of 150, below
            // 250, so bARP is 0. The sense is then dropped and the fixed AV delay check runs
            // instead.
            modelDescription.AppendLine("checkARP()\t\t\t=\tifa (currentTime - heartCon_currentAtrial >= ARP)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckARP1{bARP = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckARP2{bARP = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t");
            modelDescription.AppendLine("");
            // Example: at currentTime 0 with currentVentricle at -500 the gap is 500, which is at
            // least 320, so bVRP is 1 and a ventricular sense there is recorded.
            modelDescription.AppendLine("checkVRP()\t\t\t=\tifa (currentTime - heartCon_currentVentricle >= VRP)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckVRP1{bVRP = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckVRP2{bVRP = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t");
            modelDescription.AppendLine("");
            // Example: with PVA 250 and a ventricular event at 0, an atrial sense at 200 gives a
            // gap of 200, below 250, so bPVARP is 0 and the sense is not recorded.
            modelDescription.AppendLine("checkPVARP()\t\t=\tifa (currentTime - heartCon_currentVentricle >= PVA)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckPVARP1{bPVARP = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckPVARP2{bPVARP = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("");
            // The caller has just copied the old env_outlines[0] into heartCon_lastPulseType, so
            // this tells whether the update before this ventricular one was ventricular (1) or
            // atrial (0).
            modelDescription.AppendLine("checkPVC()\t\t\t=\tifa (heartCon_lastPulseType == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckPVC1{bPVC = 1;}-> checksubPVC()");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckPVC2{bPVC = 0; lastIsEPVA = 0;} -> checksubPVC()");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t");
            // With three ventricular updates in a row, the second sets PVA to EPVARP and
            // lastIsEPVA to 1, and the third sets PVA back to PVARP. An atrial update in between
            // clears lastIsEPVA again.
            modelDescription.AppendLine("checksubPVC()\t\t=\tifa (bPVC == 1 && lastIsEPVA == 0)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tchecksubPVC1{PVA = EPVARP;lastIsEPVA = 1; bPVC = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tchecksubPVC2{PVA = PVARP;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t");
            // Detection runs before checksubATR reads bdetectATR, so fallback reflects the window
            // state after this sense has been counted.
            modelDescription.AppendLine("checkATR()\t\t\t=\tcheckATR1 -> detectATR();checksubATR();");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("checksubATR()\t\t=\tifa (bdetectATR == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tchecksubATR1{fallback = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tifa (bdetectATR == 0)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tchecksubATR2{fallback = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tchecksubATR3 -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t");
            // The countdown is decremented before subdetectATR tests it. The 20th call therefore
            // sees 0 and closes the window instead of counting.
            modelDescription.AppendLine("detectATR()\t\t\t=\tcheckdetectATR{ATRduration = ATRduration - 1;} -> subdetectATR();");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("subdetectATR()\t\t=\tifa (ATRduration > 0)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            // This is the gap between the new and the previous atrial times. For example, 850 and
            // 1000 give 150, which is at most 500, so it counts.
            modelDescription.AppendLine("\t\t\t\t\t\t\tifa (heartCon_currentAtrial - heartCon_lastAtrial <= intervalURL)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{\t");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tchecksubdetectATR1 {ATRnum = ATRnum + 1;bdetectATR = -1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            // Closing a window always resets ATRduration to 20 and ATRnum to 0. bdetectATR becomes
            // 1 only when more than Atthreshold gaps were short.
            modelDescription.AppendLine("\t\t\t\t\t\t\tifa (ATRnum >  Atthreshold)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tchecksubdetectATR2 {ATRduration = 20;ATRnum = 0;bdetectATR = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tchecksubdetectATR3 {ATRduration = 20;ATRnum = 0;bdetectATR = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t");
            // Example: with currentAtrial 850, this matches only at 1000 and fires if the latest
            // ventricular time is at or before 500. The equality holds on a single step, so if the
            // second test fails there, no delayed pace follows that atrial event.
            modelDescription.AppendLine("checkFixAVDelay()\t=\tifa (heartCon_currentAtrial + fixAV == currentTime && currentTime - heartCon_currentVentricle >= intervalURL)// && env_outlines[0] == 0)");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckfixAVdelay1 {heartCon_lastPulse = env_outlines[2];heartCon_lastPulseType = env_outlines[0];");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\theartCon_lastVentricle = heartCon_currentVentricle;");
            modelDescription.AppendLine("\t\t\t\t\t\t\tenv_outlines[0] = 1;env_outlines[1] = 0;env_outlines[2] = currentTime;heartCon_currentVentricle = currentTime;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\tcheckfixAVdelay2 -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Each time step the controlRate process will be invoked if there was some input from the accelerometer");
            // Rate control runs on a step with a sensed pulse, or while a ramp is in progress
            // because changeStatus is non-zero.
            modelDescription.AppendLine("rateCon_Step() = \tifa (heartCon_sensed[1] != 0 || changeStatus !=0)");
            modelDescription.AppendLine("\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\tcheckRateConSensed1 -> rateCon_ControlRate()");
            modelDescription.AppendLine("\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\tcheckRateConSensed2 -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t};");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// The control of the rate is done regarding a threshold");
            // The checks run in priority order: fallback forces a decrease, then activity above
            // threshold or an increase ramp raises the rate, then activity below threshold or a
            // decrease ramp lowers it.
            modelDescription.AppendLine("rateCon_ControlRate() \t= \tifa (fallback == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckControlRate1 -> decreaseRate()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tifa (rateCon_sensed > threshold || changeStatus == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckSubControlRate1 -> increaseRate();resetSensed()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tifa (rateCon_sensed < threshold || changeStatus == 2)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\tcheckSubControlRate2 -> decreaseRate();resetSensed()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\tcheckSubControlRate3 -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t\t");
            // getdata copies env_activityData into rateCon_sensed on every step before rate
            // control runs, so this zero is overwritten before it is next read.
            modelDescription.AppendLine("resetSensed()\t\t\t= \tresetSense{rateCon_sensed = 0;} -> Skip; ");
            modelDescription.AppendLine("\t\t\t\t\t\t");
            // Only modes 2 and 3 change the rate. In mode 1 the interval stays wherever it is.
            modelDescription.AppendLine("increaseRate()\t\t\t= \tifa (mode == 2 || mode == 3)");
            modelDescription.AppendLine("\t\t\t\t\t\t \t{");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\tcheckincreaseRatemode1 -> increaseDDDmodeRate()");
            modelDescription.AppendLine("\t\t\t\t\t\t \t}");
            modelDescription.AppendLine("\t\t\t\t\t\t \telse");
            modelDescription.AppendLine("\t\t\t\t\t\t \t{");
            modelDescription.AppendLine("\t\t\t\t\t\t \t\tcheckincreaseRatemode2 -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t \t};");
            modelDescription.AppendLine("");
            // Mode 3 lowers the interval by ReacFac per step and keeps changeStatus at 1 until
            // interval reaches intervalMSR. For example, 1000 becomes 999, then 998 on the next
            // step. Mode 2 jumps straight to intervalMSR.
            modelDescription.AppendLine("increaseDDDmodeRate()\t= \tifa (interval > intervalMSR)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tifa (mode == 3)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckincreaseDDDmodeRate2 {interval = interval - ReacFac; changeStatus = 1;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckincreaseDDDmodeRate3 {interval = intervalMSR; changeStatus = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}\t\t\t\t\t\t\t\t");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckincreaseDDDmodeRate4 {changeStatus = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t\t\t");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("decreaseRate()\t\t\t= \tifa (mode == 2 || mode == 3)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckdecreaseRatemode1 -> decreaseDDDmodeRate()");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckdecreaseRatemode2 -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t\t");
            // Below intervalLRL, fallback or mode 3 raises the interval one step at a time with
            // changeStatus 2, while mode 2 snaps it to intervalLRL. Once interval is back at 1000,
            // changeStatus 0 ends the ramp.
            modelDescription.AppendLine("decreaseDDDmodeRate()\t=\tifa (interval < intervalLRL)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tifa (fallback == 1)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tcheckdecreaseDDDmodeRate1 {interval = interval + FallbackFac; changeStatus = 2;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\tifa (mode == 3)");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\tcheckdecreaseDDDmodeRate2 {interval = interval + RecoFac; changeStatus = 2;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t\tcheckdecreaseDDDmodeRate3 {interval = intervalLRL;changeStatus = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\t}");
            modelDescription.AppendLine("\t\t\t\t\t\t\telse");
            modelDescription.AppendLine("\t\t\t\t\t\t\t{");
            modelDescription.AppendLine("\t\t\t\t\t\t\t\tcheckdecreaseDDDmodeRate3 {changeStatus = 0;} -> Skip");
            modelDescription.AppendLine("\t\t\t\t\t\t\t};");
            modelDescription.AppendLine("\t\t\t\t\t\t\t");
            modelDescription.AppendLine(" ");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("//////////////////////// Properties //////////////////////////////");
            modelDescription.AppendLine("");
            // m holds when the latest ventricular time is the first one after the latest atrial
            // time. In the initial state -500 is not after -150, so m is false.
            modelDescription.AppendLine("#define m (mode != 1 && heartCon_currentVentricle > heartCon_currentAtrial && heartCon_lastVentricle < heartCon_currentAtrial);");
            // The ventricular time must be within fixAV plus or minus 8 of the atrial time, so
            // with 150 the allowed gap is 142 to 158.
            modelDescription.AppendLine("#define e0 (heartCon_currentVentricle  - heartCon_currentAtrial >= fixAV - 8 && heartCon_currentVentricle - heartCon_currentAtrial <= fixAV + 8);");
            // 1008 is a 1000 upper bound plus 8. It is checked here on atrial gaps and, in e2, on
            // ventricular gaps.
            modelDescription.AppendLine("#define e1 heartCon_currentAtrial - heartCon_lastAtrial <= 1008;");
            modelDescription.AppendLine("#define e2 heartCon_currentVentricle - heartCon_lastVentricle <= 1008;");
            // With VRP 320 and ARP 250, the lower bounds are 312 for ventricular gaps (here) and
            // 242 for atrial gaps (e4).
            modelDescription.AppendLine("#define e3 heartCon_currentVentricle - heartCon_lastVentricle >= VRP - 8;");
            modelDescription.AppendLine("#define e4 heartCon_currentAtrial - heartCon_lastAtrial >= ARP - 8;");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// Fixed AV delay requirement: after an atrial event there must be a ventricular pace after 150ms (+/- 8ms)");
            // [] means the formula must hold in every reachable state. For example, after the
            // fixed-delay pace at 0 following the atrial time -150, m is true and the gap is
            // exactly 150, so e0 holds.
            modelDescription.AppendLine("#assert System() |= [](m -> e0);");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// LRL requirement: The maximum delay allowed between pulses is 1000 ms (+/- 8ms)");
            // Each atrial gap must stay at most 1008 in every reachable state.
            modelDescription.AppendLine("#assert System() |= []e1;");
            modelDescription.AppendLine("");
            // The same upper bound applies to ventricular gaps, through e2.
            modelDescription.AppendLine("#assert System() |= []e2;");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// A mode Tansitive pacemaker must always confirm that a pulse is issued every time a heartbeat is detected while it is in Triggered pacing mode");
            modelDescription.AppendLine("//#assert System() |= [](P1 -> <> P2);");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// VRP requirement: the minimum delay allowed between two consecutive ventrical paces.");
            // Each ventricular gap must stay at least 312 in every reachable state.
            modelDescription.AppendLine("#assert System() |= []e3;");
            modelDescription.AppendLine("");
            modelDescription.AppendLine("// ARP requirement: the minimum delay allowed between two consecutive atrial paces.");
            // Each atrial gap must stay at least 242 in every reachable state.
            modelDescription.AppendLine("#assert System() |= []e4;");
            // Each call builds the whole text afresh from a new StringBuilder, so callers get an
            // independent string every time.
            return modelDescription.ToString();
        }      
    }
}
