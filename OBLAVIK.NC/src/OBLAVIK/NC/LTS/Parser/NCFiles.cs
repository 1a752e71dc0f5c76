/*
 * Finds and parses the .nc file for a named component or interface in the application folder, then
 * runs the matching tree walker with the ApplicationInfo. Names already in its databases are
 * skipped. The partial walker classes route their own lookups here, passing their file name as the
 * referrer used in not-found errors.
 */
using System.IO;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.NC.LTS.Lib;
using OBLAVIK.NC.LTS.NCException;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// Reads the component and interface files that a configuration or module names: Name.nc in the
    /// application's folder, each once; a library component (Library) needs no file.
    /// </summary>
    public static class NCFiles
    {
        public static void ParseComponent(ApplicationInfo app, string name, string fromFile)
        {
            if (app.ComponentDefDatabase.ContainsKey(name))
            {
                return;
            }
            string path = Path.Combine(app.Folder, name + ".nc");
            // A file named after a library component takes precedence; the library definition is
            // used only when no such file exists. Its provided interfaces, such as Boot, are still
            // read from files beside the application.
            if (!File.Exists(path) && Library.ContainsComponentDef(name))
            {
                ComponentDef def = Library.GetComponentDef(name);
                foreach (InterfaceModel intf in def.ProvIntfList.Values)
                {
                    ParseInterface(app, intf.DefName, name);
                }
                app.AddComponentDef(def);
                return;
            }
            if (!File.Exists(path))
            {
                // The exception names the missing file and the file that referred to it.
                throw new ComponentDefinitionFileNotFoundException(name + ".nc", fromFile);
            }
            NCCompTreeParser parser = new NCCompTreeParser(new CommonTokenStream(new NCCompTreeLexer(new ANTLRFileStream(path)) { FileName = name + ".nc" }));
            parser.FileName = name + ".nc";
            // The tree from the parser's expr rule is handed to the walker, whose program rule
            // receives app and the component name.
            NCCompTreeWalker walker = new NCCompTreeWalker(new CommonTreeNodeStream(parser.expr().Tree));
            walker.program(app, name);
        }

        public static void ParseInterface(ApplicationInfo app, string name, string fromFile)
        {
            if (app.InterfaceDefDatabase.ContainsKey(name))
            {
                return;
            }
            string path = Path.Combine(app.Folder, name + ".nc");
            if (!File.Exists(path))
            {
                throw new InterfaceDefinitionFileNotFoundException(name + ".nc", fromFile);
            }
            NCIntfTreeParser parser = new NCIntfTreeParser(new CommonTokenStream(new NCIntfTreeLexer(new ANTLRFileStream(path)) { FileName = name + ".nc" }));
            parser.FileName = name + ".nc";
            NCIntfTreeWalker walker = new NCIntfTreeWalker(new CommonTreeNodeStream(parser.expr().Tree));
            walker.program(app, name);
        }
    }

    public partial class NCCompTreeWalker
    {
        public void ParseInterface(string name)
        {
            // This appends ".nc" to the walker's FileName, whereas the configuration walker passes
            // its FileName unchanged.
            NCFiles.ParseInterface(App, name, FileName + ".nc");
        }
    }

    public partial class NCConfTreeWalker
    {
        public void ParseInterface(string name)
        {
            NCFiles.ParseInterface(App, name, FileName);
        }

        public void ParseComponent(string name)
        {
            NCFiles.ParseComponent(App, name, FileName);
        }
    }
}
