/*
 * Defines the errors the NC front end reports, all built on RuntimeException through NCException.
 * Each message is assembled in layers: a leaf class adds a kind word or fills in a sentence, its
 * parent adds a fixed phrase, and NCException ends it with a new line, "In " and the file. For
 * example, VarNotDeclaredException("x", "a.nc") becomes "Variable x" in its own constructor, then
 * "Variable x is not declared!" in NotDeclaredException, and finally "Variable x is not
 * declared!\nIn a.nc". The intermediate classes give callers a category to catch, such as any
 * wiring error or any duplicate declaration.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.NCException
{
    public class NCException : RuntimeException
    {
        /// <summary>
        /// Every class below ends up here, so every message ends with a new line, "In " and the
        /// file, exactly once.
        /// </summary>
        public NCException(string msg, string file)
            : base(msg + "\nIn " + file)
        {

        }
    }


    /// <summary>
    /// Puts a fixed conflict phrase before the text. The three name-conflict classes at the end of
    /// this file fill that text with "configuration name X!" and similar.
    /// </summary>
    public class FileNameConflictException : NCException
    {
        public FileNameConflictException(string msg, string file)
            : base("File name confilict with " + msg, file)
        {
        }
    }

    /// <summary>
    /// Puts the text between "File " and " cannot be found!". Its subclasses pass "for definition
    /// of component X", which gives "File for definition of component X cannot be found!".
    /// </summary>
    public class FlieNotFoundException : NCException
    {
        public FlieNotFoundException(string msg, string file)
            : base("File " + msg + " cannot be found!", file)
        {

        }
    }

    /// <summary>
    /// Takes only the file, because the message is fixed.
    /// </summary>
    public class FileNotSavedException : NCException
    {
        public FileNotSavedException(string file)
            : base("Please save the file before grammar checking!", file)
        {
        }
    }

    /// <summary>
    /// Appends " is not declared!". Subclasses put the kind of item before the name, as in the
    /// example above.
    /// </summary>
    public class NotDeclaredException : NCException
    {
        public NotDeclaredException(string msg, string file)
            : base(msg + " is not declared!", file)
        {
        }
    }

    /// <summary>
    /// Appends " has been previously declared!". The subclasses below put a kind word such as
    /// "Command" or "Event" before the name.
    /// </summary>
    public class DuplicatedDeclaredException : NCException
    {
        public DuplicatedDeclaredException(string msg, string file)
            : base(msg + " has been previously declared!", file)
        {
        }
    }

    /// <summary>
    /// Puts a fixed wiring-failure prefix in front. The four interface wiring classes below inherit
    /// it, so their sentences follow that prefix.
    /// </summary>
    public class WireException : NCException
    {
        public WireException(string msg, string file)
            : base("Falied in wiring components! " + msg, file)
        {
        }
    }

    /// <summary>
    /// Passes the text through unchanged, so the caller writes the whole message and only the file
    /// line is added.
    /// </summary>
    public class NCParsingException : NCException
    {
        public NCParsingException(string msg, string file)
            : base(msg, file)
        {

        }
    }

    /// <summary>
    /// Also passes the text through. The two "missed" classes below derive from it, so one catch
    /// covers both.
    /// </summary>
    public class InterfaceImplementedException : NCException
    {
        public InterfaceImplementedException(string msg, string file)
            : base(msg, file)
        {
        }
    }
    public sealed class InterfaceNotDeclared : NCException
    {
        public InterfaceNotDeclared(string intf, string file)
            : base("Interface " + intf + " is not provided or used!", file)
        {
        }
    }
    /// <summary>
    /// Puts command and interface into a single sentence, and the base adds only the file line.
    /// </summary>
    public sealed class ComamndImplementationMissed : InterfaceImplementedException
    {
        public ComamndImplementationMissed(string intf, string command, string file)
            : base("Command " + command + " of interface " + intf + " is missed!", file)
        {
        }
    }
    public class EventImplementationMissed : InterfaceImplementedException
    {
        public EventImplementationMissed(string intf, string ev, string file)
            : base("Command " + ev + " of interface " + intf + " is missed!", file)
        {
        }
    }
    /// <summary>
    /// Names the user component before the provider in the message, although the provider comes
    /// first in the parameter list.
    /// </summary>
    public class InterfaceNotSpecifiedException : WireException
    {
        public InterfaceNotSpecifiedException(string provider, string user, string file)
            : base("Must specify the interface between component " + user + " and " + provider, file)
        {
        }
    }
    public class InterfaceNotProvidedByComponent : WireException
    {
        public InterfaceNotProvidedByComponent(string provider, string intf, string file)
            : base("Interface " + intf + " is not provided by component " + provider, file)
        {
        }
    }
    public class InterfaceNotUsedByComponent : WireException
    {
        public InterfaceNotUsedByComponent(string user, string intf, string file)
            : base("Interface " + intf + " is not used by component " + user, file)
        {
        }
    }
    /// <summary>
    /// Both interfaces are placed verbatim into the sentence, after the wiring prefix from
    /// WireException.
    /// </summary>
    public class InterfaceConflictException : WireException
    {
        public InterfaceConflictException(string providerIntf, string userIntf, string file)
            : base(providerIntf + " can not be wired to " + userIntf + "!", file)
        {
        }
    }
    public sealed class VarNotDeclaredException : NotDeclaredException
    {
        public VarNotDeclaredException(string msg, string file)
            : base("Variable " + msg, file)
        {
        }
    }
    public sealed class ComponentNotDecalredException : NotDeclaredException
    {
        public ComponentNotDecalredException(string msg, string file)
            : base("Component " + msg, file)
        {
        }
    }
    public sealed class TaskNotDeclaredException : NotDeclaredException
    {
        public TaskNotDeclaredException(string msg, string file)
            : base("Task " + msg, file)
        {
        }
    }
    public sealed class InterfaceNotProvided : NCException
    {
        public InterfaceNotProvided(string msg, string file)
            : base("Interface " + msg + " is not provided!", file)
        {
        }
    }
    public sealed class InterfaceNotUsed : NCException
    {
        public InterfaceNotUsed(string msg, string file)
            : base("Interface " + msg + " is not used!", file)
        {
        }
    }
    public sealed class CommandDuplicatedDeclaredException : DuplicatedDeclaredException
    {
        public CommandDuplicatedDeclaredException(string msg, string file)
            : base("Command " + msg, file)
        {
        }
    }
    public sealed class EventDuplicatedDeclaredException : DuplicatedDeclaredException
    {
        public EventDuplicatedDeclaredException(string msg, string file)
            : base("Event " + msg, file)
        {
        }
    }
    public sealed class VariableDuplicatedDeclaredException : DuplicatedDeclaredException
    {
        public VariableDuplicatedDeclaredException(string msg, string file)
            : base("Variable " + msg, file)
        {
        }
    }
    public sealed class ArgumentDuplicatedDeclaredException : DuplicatedDeclaredException
    {
        public ArgumentDuplicatedDeclaredException(string msg, string file)
            : base("Argument " + msg, file)
        {
        }
    }
    public sealed class InterfaceDuplicatedDeclaredException : DuplicatedDeclaredException
    {
        public InterfaceDuplicatedDeclaredException(string msg, string file)
            : base("Interface " + msg, file)
        {
        }
    }
    public sealed class TaskDuplicatedDeclaredException : DuplicatedDeclaredException
    {
        public TaskDuplicatedDeclaredException(string msg, string file)
            : base("Task " + msg, file)
        {
        }
    }
    public sealed class TaskDefDuplicatedDeclaredException : DuplicatedDeclaredException
    {
        public TaskDefDuplicatedDeclaredException(string msg, string file)
            : base("Definition of task " + msg, file)
        {
        }
    }
    public sealed class ComponentDuplicatedDeclaredException : DuplicatedDeclaredException
    {
        public ComponentDuplicatedDeclaredException(string msg, string file)
            : base("Component " + msg, file)
        {
        }
    }
    /// <summary>
    /// Derives from DuplicatedDeclaredException, so its own sentence is followed by " has been
    /// previously declared!". With P.a and U.b the message reads "Duplicated wiring: P.a has
    /// previously been wired to U.b! has been previously declared!" and then the file line.
    /// </summary>
    public sealed class WiringDuplicatedException : DuplicatedDeclaredException
    {
        public WiringDuplicatedException(string provider, string provintf, string user, string userintf, string file)
            : base("Duplicated wiring: " + provider + "." + provintf + " has previously been wired to " + user + "."+ userintf + "!", file)
        {
        }
    }
    /// <summary>
    /// The text given for the component is wrapped twice: first "for definition of component X",
    /// then the file-not-found sentence from FlieNotFoundException.
    /// </summary>
    public sealed class ComponentDefinitionFileNotFoundException : FlieNotFoundException
    {
        public ComponentDefinitionFileNotFoundException(string msg, string file)
            : base("for definition of component " + msg, file)
        {
        }
    }
    public sealed class InterfaceDefinitionFileNotFoundException : FlieNotFoundException
    {
        public InterfaceDefinitionFileNotFoundException(string msg, string file)
            : base("for definition of interface " + msg, file)
        {
        }
    }
    /// <summary>
    /// Built from interface and command directly on NCException, with no intermediate category.
    /// </summary>
    public sealed class CommandNotDeclaredInInterfaceException : NCException
    {
        public CommandNotDeclaredInInterfaceException(string intf, string command, string file)
            : base("Command " + command + " is not declared in interface " + intf, file)
        {
        }
    }
    public sealed class EventNotDeclaredInInterfaceException : NCException
    {
        public EventNotDeclaredInInterfaceException(string intf, string ev, string file)
            : base("Command " + ev + " is not declared in interface " + intf, file)
        {
        }
    }
    /// <summary>
    /// The error text comes after a colon, and unlike the event version no "!" is added.
    /// </summary>
    public sealed class CommandImplementationException : NCException
    {
        public CommandImplementationException(string command, string error, string file)
            : base("Implementation of " + command + " conflicts with declaration: " + error, file)
        {
        }
    }
    public sealed class EventImplementationException : NCException
    {
        public EventImplementationException(string ev, string error, string file)
            : base("Implementation of " + ev + " conflicts with declaration: " + error + "!", file)
        {
        }
    }
    /// <summary>
    /// This class and SignalStatementException pass the caller's text through unchanged. Only their
    /// type tells the statement kind.
    /// </summary>
    public sealed class CallStatementException : NCException
    {
        public CallStatementException(string msg, string file)
            : base(msg, file)
        {
        }
    }
    public sealed class SignalStatementException : NCException
    {
        public SignalStatementException(string msg, string file)
            : base(msg, file)
        {
        }
    }

    /// <summary>
    /// This class and the two after it fill the text of FileNameConflictException with the kind of
    /// name and a trailing "!".
    /// </summary>
    public sealed class ConfigurationNameConflictException : FileNameConflictException
    {
        public ConfigurationNameConflictException(string ConfigName, string file)
            : base("configuration name " + ConfigName + "!", file)
        {
        }
    }
    public sealed class ModuleNameConflictException : FileNameConflictException
    {
        public ModuleNameConflictException(string ModuleName, string file)
            : base("module name " + ModuleName + "!", file)
        {
        }
    }
    public sealed class InterfaceNameConflictException : FileNameConflictException
    {
        public InterfaceNameConflictException(string InterfaceName, string file)
            : base("interface name " + InterfaceName + "!", file)
        {
        }
    }
}
