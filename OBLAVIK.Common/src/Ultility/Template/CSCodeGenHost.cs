/*
 * Carries the data that the code-generation templates read and answers the text-templating
 * engine's host callbacks with fixed, minimal replies. Callers give the project name to the
 * constructor and may fill Classes and ExternalLibs from "|"-separated strings; the engine then
 * queries the interface members. Errors reported by the engine pile up in Errors. Includes always
 * fail, parameters resolve to empty text, and asking for any directive processor throws.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualStudio.TextTemplating;

namespace OBLAVIK.Common.Ultility.Template
{
    /// <summary>
    /// The T4 host of the C# code generator's templates (CSCodeGenSolution.tt, CSCodeGenProject.tt):
    /// it hands them the program name, the generated classes and the external assemblies, given as
    /// "|"-separated lists, and a project GUID shared by the solution and the project.
    /// </summary>
    public class CSCodeGenHost : ITextTemplatingEngineHost
    {
        public string ProjectName;
        /// <summary>
        /// The "B" format wraps the GUID in braces, and ToUpper makes it upper case. The value is
        /// made once per host, so every template run with this host sees the same GUID.
        /// </summary>
        public string ProjectGuid = Guid.NewGuid().ToString("B").ToUpper();
        /// <summary>
        /// Starts empty, so templates can loop over it even when no setter was called.
        /// </summary>
        public string[] Classes = new string[0];
        public string[] ExternalLibs = new string[0];
        public CompilerErrorCollection Errors = new CompilerErrorCollection();
        private string templateFile;

        public CSCodeGenHost(string projectName)
        {
            ProjectName = projectName;
        }

        public void SetClassesString(string classes)
        {
            Classes = Split(classes);
        }

        public void SetExtlibString(string libs)
        {
            ExternalLibs = Split(libs);
        }

        public void SetTemplateFilePath(string path)
        {
            templateFile = path;
        }

        private static string[] Split(string list)
        {
            // Empty entries are dropped: "A||B|" gives ["A", "B"], and "" gives an empty array. A
            // null list throws.
            return list.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public string TemplateFile
        {
            get { return templateFile; }
        }

        /// <summary>
        /// The templates read this host through a cast, so they compile against this assembly.
        /// </summary>
        public IList<string> StandardAssemblyReferences
        {
            // These are the assemblies holding System.Uri and this class; they are added to every
            // template compilation.
            get { return new string[] { typeof(Uri).Assembly.Location, typeof(CSCodeGenHost).Assembly.Location }; }
        }

        public IList<string> StandardImports
        {
            get { return new string[] { "System", "OBLAVIK.Common.Ultility.Template" }; }
        }

        public object GetHostOption(string optionName)
        {
            return null;
        }

        public bool LoadIncludeText(string requestFileName, out string content, out string location)
        {
            content = "";
            location = "";
            return false;
        }

        public void LogErrors(CompilerErrorCollection errors)
        {
            // Errors are appended and never cleared, so they build up across runs that share this
            // host.
            Errors.AddRange(errors);
        }

        public AppDomain ProvideTemplatingAppDomain(string content)
        {
            return AppDomain.CurrentDomain;
        }

        public string ResolveAssemblyReference(string assemblyReference)
        {
            // Names are returned unchanged, so the compiler must be able to find each one as
            // given.
            return assemblyReference;
        }

        public Type ResolveDirectiveProcessor(string processorName)
        {
            throw new ArgumentException("No directive processor " + processorName);
        }

        public string ResolveParameterValue(string directiveId, string processorName, string parameterName)
        {
            return "";
        }

        public string ResolvePath(string path)
        {
            // Paths are returned unchanged, so relative paths depend on the working directory.
            return path;
        }

        /// <summary>
        /// The output extension and encoding are ignored; the caller picks the target file and
        /// writes it itself.
        /// </summary>
        public void SetFileExtension(string extension)
        {
        }

        public void SetOutputEncoding(Encoding encoding, bool fromOutputDirective)
        {
        }
    }
}
