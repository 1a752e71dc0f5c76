using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using Mono.TextTemplating;

namespace OBLAVIK.Common.Ultility.Template
{
    /// <summary>
    /// Runs a T4 template that is embedded in this assembly and writes its output to a file. The
    /// template is parsed and turned into a class by the Mono.TextTemplating engine; the class is
    /// compiled by the CodeDom C# compiler of the running framework (mcs under Mono, which has no
    /// csc for the engine's own compiler), then run with the host.
    /// </summary>
    public static class TemplateGenerator
    {
        public static void GenerateFileAsDefault(CSCodeGenHost host, string template, string target)
        {
            string content;
            using (Stream stream = typeof(TemplateGenerator).Assembly.GetManifestResourceStream(template))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("Template " + template + " is not embedded in " + typeof(TemplateGenerator).Assembly.GetName().Name);
                }
                content = new StreamReader(stream).ReadToEnd();
            }

            ParsedTemplate pt = ParsedTemplate.FromText(content, host);
            TemplateSettings settings = TemplatingEngine.GetSettings(host, pt);
            CompilerResults results = null;
            if (!pt.Errors.HasErrors)
            {
                CodeCompileUnit unit = TemplatingEngine.GenerateCompileUnit(host, content, pt, settings);
                CompilerParameters parameters = new CompilerParameters();
                parameters.GenerateInMemory = true;
                parameters.ReferencedAssemblies.Add(typeof(TemplatingEngine).Assembly.Location);
                foreach (string reference in host.StandardAssemblyReferences)
                {
                    parameters.ReferencedAssemblies.Add(reference);
                }
                foreach (string reference in settings.Assemblies)
                {
                    parameters.ReferencedAssemblies.Add(host.ResolveAssemblyReference(reference));
                }
                results = new CSharpCodeProvider().CompileAssemblyFromDom(parameters, unit);
            }
            CompilerErrorCollection errors = results == null ? pt.Errors : results.Errors;
            if (errors.HasErrors)
            {
                host.LogErrors(errors);
                throw new InvalidOperationException("Template " + template + " has errors: " + errors[0]);
            }

            Type type = results.CompiledAssembly.GetType(settings.GetFullName());
            object transformation = Activator.CreateInstance(type);
            type.GetProperty("Host").SetValue(transformation, host);
            type.GetMethod("Initialize").Invoke(transformation, null);
            File.WriteAllText(target, (string)type.GetMethod("TransformText").Invoke(transformation, null));
        }
    }
}
