// Stand-in for the runtime C# compiler DynamicExecutor (DynamicExecutor.Executor): only the member the game calls.
// Execute hands the code to Roslyn (Microsoft.CodeAnalysis.CSharp), compiling it against the given assembly files; on
// success it writes the assembly to a file in the temporary folder, loads it, and runs `new DynamicExecutor.Generated()
// .Run(null)` (the class the game's console wraps a page in), answering ""; otherwise it answers the compile errors,
// one per line, and runs nothing. Loading from a file (not from memory) keeps Assembly.Location/CodeBase usable.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Emit;

namespace DynamicExecutor
{
    public static class Executor
    {
        public static string Execute(string code, List<string> assemblies)
        {
            List<MetadataReference> references = new List<MetadataReference>();
            foreach (string path in assemblies)
            {
                references.Add(MetadataReference.CreateFromFile(path));
            }

            string name = "DynamicExecutor_" + Guid.NewGuid().ToString("N");
            CSharpCompilation compilation = CSharpCompilation.Create(name,
                new SyntaxTree[] { CSharpSyntaxTree.ParseText(code) },
                references,
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));

            string folder = Path.Combine(Path.GetTempPath(), "DynamicExecutor");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, name + ".dll");
            EmitResult result;
            using (FileStream output = File.Create(file))
            {
                result = compilation.Emit(output);
            }

            if (!result.Success)
            {
                File.Delete(file);
                List<string> errors = new List<string>();
                foreach (Diagnostic diagnostic in result.Diagnostics)
                {
                    if (diagnostic.Severity == DiagnosticSeverity.Error)
                    {
                        errors.Add(diagnostic.ToString());
                    }
                }
                return string.Join(Environment.NewLine, errors);
            }

            Assembly assembly = AssemblyLoadContext.Default.LoadFromAssemblyPath(file);
            Type generated = assembly.GetType("DynamicExecutor.Generated", true);
            generated.GetMethod("Run").Invoke(Activator.CreateInstance(generated), new object[] { null });
            return string.Empty;
        }
    }
}
