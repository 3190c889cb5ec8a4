/*
 * Tests two things: loading assemblies from a Kernel folder under the test output, and the file
 * naming of a single-file trace listener. The resolver test compiles a small assembly into that
 * folder at run time and calls InitResolver. It then loads the assembly by a full name whose
 * version differs from the compiled one. The listener test writes one framed message under four
 * combinations of attributes and APP_POOL_ID, then reads each resulting file back.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using Soldevio;
using Soldevio.Logging;
using Xunit;

namespace DbServer15.Tests
{
    public class ResolverAndLogTests
    {
        [Fact]
        public void Resolver_LoadsBySimpleNameFromRootKernelFolder()
        {
            // soldevio.config (from DbServer15's output) marks the tests' folder as the root.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // The config file must sit in the output folder for that folder to act as the root the
            // resolver searches.
            Assert.True(File.Exists(Path.Combine(root, "soldevio.config")));
            string kernel = Path.Combine(root, "Kernel");
            Directory.CreateDirectory(kernel);
            string name = "KernelProbe" + Guid.NewGuid().ToString("N");
            // The assembly is compiled to disk (GenerateInMemory false) so that a DLL file exists
            // for the resolver to find. The random name keeps a file left from an earlier run from
            // matching.
            var result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { OutputAssembly = Path.Combine(kernel, name + ".dll"), GenerateInMemory = false },
                "public class Probe { public static string Hello() { return \"kernel\"; } }");
            Assert.False(result.Errors.HasErrors);

            Resolver.InitResolver();
            var assembly = Assembly.Load(name + ", Version=1.2.3.4, PublicKeyToken=null");
            Assert.Equal("kernel", assembly.GetType("Probe").GetMethod("Hello").Invoke(null, null));
            // A name with no file in Kernel must still fail with FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => Assembly.Load("NotInKernel" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void SingleFileTraceListener_FileNameRules()
        {
            string logs = Soldevio.Configuration.ConfigurationManager.LogsPath;
            string rooted = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
            string app = "app" + Guid.NewGuid().ToString("N");

            // The expected paths below follow these rules: a rooted filename is used as given;
            // appName alone gives LogsPath/app.log; appName with a relative filename puts that
            // file in a folder named after the app; with APP_POOL_ID set, the pool id names the
            // file inside that folder.
            Write(null, "filename", rooted);
            Write(null, "appName", app);
            Write(null, "appName", app, "filename", "named.log");
            Write("pool7", "appName", app);
            Assert.Equal(Frame("m"), File.ReadAllText(rooted));
            Assert.Equal(Frame("m"), File.ReadAllText(Path.Combine(logs, app + ".log")));
            Assert.Equal(Frame("m"), File.ReadAllText(Path.Combine(logs, app, "named.log")));
            Assert.Equal(Frame("m"), File.ReadAllText(Path.Combine(logs, app, "pool7.log")));
            File.Delete(rooted);

            // Adding the non-numeric attempts value does not throw. The FormatException comes from
            // the write.
            var bad = new SingleFileTraceListener();
            bad.Attributes.Add("attempts", "many");
            Assert.Throws<FormatException>(() => bad.WriteLine("m"));
        }

        static void Write(string poolId, params string[] attributes)
        {
            // The pool id is read from the environment, so it is set before the listener writes.
            // It is cleared in finally so it cannot reach the next call.
            Environment.SetEnvironmentVariable("APP_POOL_ID", poolId);
            try
            {
                var listener = new SingleFileTraceListener();
                // attributes holds name/value pairs, so its length must be even; an odd count
                // makes attributes[i + 1] throw.
                for (int i = 0; i < attributes.Length; i += 2)
                    listener.Attributes.Add(attributes[i], attributes[i + 1]);
                listener.WriteLine("m");
            }
            finally { Environment.SetEnvironmentVariable("APP_POOL_ID", null); }
        }

        /// <summary>
        /// Builds the frame the listener is expected to write: a line of 40 dashes, the message,
        /// then the dashes again, each followed by Environment.NewLine.
        /// </summary>
        static string Frame(string message)
        {
            string line = "----------------------------------------" + Environment.NewLine;
            return line + message + Environment.NewLine + line;
        }
    }
}
