/*
 * Records an interface definition: its commands and events by name, type arguments and included
 * names. Parse then derives its numeric facts: a 0-based constant for each command and for each
 * event, the largest argument count among commands and among events, and how many of each there
 * are. Adding definitions does not update these values, so Parse should run after all
 * AddCommandDef and AddEventDef calls. For example, commands "start" and "stop" added in that
 * order get constants 0 and 1 and a CommandNum of 2.
 */
using System;
using System.Collections.Generic;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    public class InterfaceDef
    {
        public string Name; 
        /// <summary>
        /// The largest Args.Count over all commands, or 0 when there are none. EventArgNum is the
        /// same for events.
        /// </summary>
        public int CommandArgNum;
        public int EventArgNum; 
        public int CommandNum;
        public int EventNum;
        public Dictionary<string, NCExpressions.NCType> Args = new Dictionary<string, NCExpressions.NCType>(); 
        public Dictionary<string, CommandDef> Commands = new Dictionary<string, CommandDef>();
        public Dictionary<string, EventDef> Events = new Dictionary<string, EventDef>(); 
        public List<string> IncludeList = new List<string>();
        public Dictionary<string, int> CommandDictionary = new Dictionary<string, int>(); 
        public Dictionary<string, int> EventDictionary = new Dictionary<string, int>();

        public InterfaceDef()
        {
        }

        public InterfaceDef(string name)
        {
            Name = name; 
        }
        public bool HasCommand(string commandName)
        {
            if (Commands.Count < 1)
            {
                return false; 
            }
            return Commands.ContainsKey(commandName); 
        }
        public bool HasEvent(string eventName)
        {
            if (Events.Count < 1)
            {
                return false; 
            }
            return Events.ContainsKey(eventName); 
        }
        /// <summary>
        /// Returns -1 for an unknown name, and also for every name before SetConstants has run.
        /// </summary>
        public int GetCommandConstant(string commandName)
        {
            int command;
            if (CommandDictionary.TryGetValue(commandName,out command))
            {
                return command;
            }
            return -1;
        }
        public int GetEventConstant(string eventName)
        {
            int ev;
            if (EventDictionary.TryGetValue(eventName, out ev))
            {
                return ev;
            }
            return -1; 
        }
        
        /// <summary>
        /// For example, commands with 2 and 3 arguments give CommandArgNum 3. The events pass
        /// reuses the same two locals after resetting them to 0, so it does not inherit the command
        /// maximum.
        /// </summary>
        public void SetArgNums()
        {
            CommandDef commandDef;
            int commandArgMax = 0; 
            int commandArgTemp = 0;  
            foreach (KeyValuePair<string, CommandDef> kvp in Commands)
            {
                commandDef = kvp.Value;
                commandArgTemp = commandDef.Args.Count; 
                if (commandArgTemp > commandArgMax)
                {
                    commandArgMax = commandArgTemp; 
                }
            }
            this.CommandArgNum = commandArgMax;

            commandArgMax = 0;
            commandArgTemp = 0;
            EventDef eventDef;
            foreach (KeyValuePair<string, EventDef> kvp in Events)
            {
                eventDef = kvp.Value;
                commandArgTemp = eventDef.Args.Count;
                if (commandArgTemp > commandArgMax)
                {
                    commandArgMax = commandArgTemp;
                }
            }
            this.EventArgNum = commandArgMax;
        }
        /// <summary>
        /// Keyed by Name, so a second command with the same name throws.
        /// </summary>
        public void AddCommandDef(CommandDef commandDef)
        {
            Commands.Add(commandDef.Name, commandDef); 
        }

        public void AddEventDef(EventDef eventDef)
        {
            Events.Add(eventDef.Name, eventDef); 
        }
        public CommandDef GetCommandDef(string commandName)
        {
            if (Commands.Count < 1)
            {
                return null; 
            }
            CommandDef commandDef;
            if (Commands.TryGetValue(commandName, out commandDef))
            {
                return commandDef; 
            }
            return null; 
        }
        public EventDef GetEventDef(string eventName)
        {
            if (Events.Count < 1)
            {
                return null; 
            }
            EventDef eventDef;
            if (Events.TryGetValue(eventName, out eventDef))
            {
                return eventDef; 
            }
            return null; 

        }

        public void SetCommandNum()
        {
            CommandNum = Commands.Count; 
        }
        public void SetEventNum()
        {
            EventNum = Events.Count; 
        }
        /// <summary>
        /// Commands and events are numbered separately, each from 0, so a command and an event can
        /// share a constant. Clearing first makes repeated calls safe.
        /// </summary>
        public void SetConstants()
        {
            int i = 0; 
            CommandDictionary.Clear(); 
            //set Command constants
            foreach (KeyValuePair<string, CommandDef> kvp in Commands)
            {
                CommandDictionary.Add(kvp.Key, i); 
                i++; 
            }

            //set Event constants
            i = 0;
            EventDictionary.Clear();
            foreach (KeyValuePair<string, EventDef> kvp in Events)
            {
                EventDictionary.Add(kvp.Key, i);
                i++;
            }

        }

        /// <summary>
        /// Each step reads only Commands and Events, so Parse can be run again after more
        /// definitions are added to refresh every derived value.
        /// </summary>
        public void Parse()
        {
            SetConstants(); 
            SetArgNums();
            SetCommandNum();
            SetEventNum(); 
        }

    }
}
