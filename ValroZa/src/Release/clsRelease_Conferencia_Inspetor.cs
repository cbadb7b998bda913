/*
 * Reads assembly metadata for a set of files inside a temporary AppDomain and returns it to the
 * caller's domain. Ler creates the domain, creates an inspector proxy inside it, runs
 * Ler_No_Dominio there and unloads the domain in a finally block, even when the read throws. The
 * inspector derives from MarshalByRefObject so its calls execute in the other domain. The info
 * classes are [Serializable] so the returned list is copied by value across the boundary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ValroZa.Release
{
    /// <summary>
    /// Serializable so a copy of the object can cross the domain boundary.
    /// </summary>
    [Serializable]
    public class clsRelease_Assembly_Info
    {
        public string                 Arquivo { get; set; } = string.Empty;
        public string                 Nome { get; set; } = string.Empty;
        public Version                Versao { get; set; }
        /// <summary>
        /// Lowercase hex of the public key token; empty when the assembly has no public key.
        /// </summary>
        public string                 Token { get; set; } = string.Empty;
        public ProcessorArchitecture  Arquitetura { get; set; }
        /// <summary>
        /// True only when the DebuggableAttribute disables the JIT optimizer.
        /// </summary>
        public bool                   Debug { get; set; }
        /// <summary>
        /// Empty when loading succeeded. Otherwise Debug stays false and Referencias stays empty,
        /// and only the fields from the assembly name are valid.
        /// </summary>
        public string                 Erro { get; set; } = string.Empty;
        public List<clsRelease_Referencia> Referencias { get; set; } = new List<clsRelease_Referencia>();
    }

    [Serializable]
    public class clsRelease_Referencia
    {
        public string  Nome { get; set; } = string.Empty;
        public Version Versao { get; set; }
    }

    /// <summary>
    /// Lê as DLLs num domínio à parte, que é descarregado no fim para não
    /// deixar as DLLs travadas.
    /// </summary>
    public class clsRelease_Inspetor : MarshalByRefObject
    {
        public static List<clsRelease_Assembly_Info> Ler(IEnumerable<string> listArquivos)
        {
            // ApplicationBase matches the current domain so the new domain can resolve the
            // assembly that holds this class.
            AppDomain objDominio = AppDomain.CreateDomain("BrinoBex_Release_Conferencia", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });

            try
            {
                // The file list is turned into an array so it can be passed by value to the proxy.
                return ((clsRelease_Inspetor)objDominio.CreateInstanceAndUnwrap(typeof(clsRelease_Inspetor).Assembly.FullName, typeof(clsRelease_Inspetor).FullName)).Ler_No_Dominio(listArquivos.ToArray());
            }
            finally
            {
                // Unloading the domain also drops every assembly loaded into it during the read.
                AppDomain.Unload(objDominio);
            }
        }

        /// <summary>
        /// Runs inside the temporary domain. It returns one entry per .NET file and silently skips
        /// files that are not assemblies.
        /// </summary>
        public List<clsRelease_Assembly_Info> Ler_No_Dominio(string[] arrArquivos)
        {
            List<clsRelease_Assembly_Info>  listInfos = new List<clsRelease_Assembly_Info>();

            foreach (string sArquivo in arrArquivos)
            {
                AssemblyName objNome;

                try
                {
                    // GetAssemblyName reads the manifest without loading the assembly and throws
                    // for files that are not .NET assemblies.
                    objNome = AssemblyName.GetAssemblyName(sArquivo);
                }
                catch
                {
                    continue;  // nativa, não é assembly .NET
                }

                clsRelease_Assembly_Info objInfo = new clsRelease_Assembly_Info
                {
                    Arquivo       = sArquivo
                  , Nome          = objNome.Name
                  , Versao        = objNome.Version
                  , Token         = String.Concat((objNome.GetPublicKeyToken() ?? new byte[0]).Select(x => x.ToString("x2")))
                  , Arquitetura   = objNome.ProcessorArchitecture
                };

                try
                {
                    // Loading from a byte array rather than a path keeps the file itself from
                    // being held open by the load.
                    Assembly objAssembly = Assembly.Load(File.ReadAllBytes(sArquivo));
                    object[]   arrAtributos = objAssembly.GetCustomAttributes(typeof(System.Diagnostics.DebuggableAttribute), false);

                    // An assembly without a DebuggableAttribute counts as optimized.
                    objInfo.Debug       = (arrAtributos.Length > 0) && ((System.Diagnostics.DebuggableAttribute)arrAtributos[0]).IsJITOptimizerDisabled;
                    objInfo.Referencias = objAssembly.GetReferencedAssemblies().Select(x => new clsRelease_Referencia { Nome = x.Name, Versao = x.Version }).ToList();
                }
                catch (Exception er)
                {
                    objInfo.Erro = er.Message;
                }

                listInfos.Add(objInfo);
            }

            return listInfos;
        }
    }
}
