/*
 * Writes the DOMINIO entry text file by walking the record tree rooted at Registro_0000
 * depth-first and writing one line per record from its ToString. Every write goes through
 * _GravaLinha, which also counts lines, so TotalLinhas reflects the latest GerarArquivo run.
 * ValidarDados only checks the company registration and throws instead of returning false.
 * GerarArquivo does not call it, so a caller wanting the check must call it first.
 * ObterEstatisticas reads the same tree and the line counter, so its line total is only meaningful
 * after a generation run.
 */
using System;
using System.IO;
using System.Linq;
using CALTARIX.Dominio.Std.Blocos_Entrada;

namespace CALTARIX.Dominio.Std
{
    /// <summary>
    /// Contexto principal de geração do arquivo DOMINIO
    /// </summary>
    public class BLC_Dominio
    {
        #region Propriedades

        /// <summary>
        /// Lines written by the current or latest GerarArquivo run. Only _GravaLinha increments it,
        /// and GerarArquivo resets it to zero at the start.
        /// </summary>
        private int mvarTotalLinhas;
        /// <summary>
        /// Root of the record tree; every other record is reached through its lists. GerarArquivo,
        /// ValidarDados and ObterEstatisticas all dereference it directly, so it must not be null
        /// when they run.
        /// </summary>
        private Registro_0000 mvarRegistro_0000;

        /// <summary>
        /// Starts with a fresh root record and a zero counter. This lets ObterEstatisticas run
        /// before any data is loaded; every list count it reads is null-guarded.
        /// </summary>
        public BLC_Dominio()
        {
            mvarRegistro_0000 = new Registro_0000();
            mvarTotalLinhas = 0;
        }

        /// <summary>
        /// Callers fill the root's lists before calling GerarArquivo. The lists are read at write
        /// time, so changes made after assignment still appear in the file.
        /// </summary>
        public Registro_0000 Registro_0000 
        { 
            get => mvarRegistro_0000; 
            set => mvarRegistro_0000 = value; 
        }

        /// <summary>
        /// Read-only from outside. For example, a 0000 line with one 0020 holding two 0021 and
        /// every other list empty gives 4 after GerarArquivo.
        /// </summary>
        public int TotalLinhas => mvarTotalLinhas;

        #endregion

        #region Gravação de Linhas

        /// <summary>
        /// Single write point for every record line, so the file and the counter stay in step.
        /// WriteLine adds the writer's newline, so each record's ToString supplies only the line
        /// content.
        /// </summary>
        private void _GravaLinha(ref StreamWriter objStream, string sLinha)
        {
            objStream.WriteLine(sLinha);
            // The count is raised after the write, so a record whose write throws is not counted.
            mvarTotalLinhas++;
        }

        #endregion

        #region Métodos Principais

        /// <summary>
        /// Gera o arquivo DOMINIO completo
        /// </summary>
        public bool GerarArquivo(string sCaminhoArquivo)
        {
            // Declared outside the try so the catch block can close a writer that was opened
            // before the failure.
            StreamWriter f = null;
            
            // Any failure inside, from creating the file to a record's ToString, goes to the catch
            // below.
            try
            {
                // Reset so TotalLinhas counts only this run's lines when the same instance
                // generates more than once.
                mvarTotalLinhas = 0;

                // The path is prefixed to the file name without a separator, so a folder must be
                // passed with its trailing separator. For example, "C:\saida\" gives
                // "C:\saida\DOMINIO_ENTRADA.TXT". An existing file with that name is overwritten.
                f = File.CreateText($"{sCaminhoArquivo}DOMINIO_ENTRADA.TXT");

                // The 0000 company line always comes first, even when every list is empty. An
                // empty batch therefore yields a one-line file.
                _GravaLinha(ref f, Registro_0000.ToString());

                // Each 0021 change line is written right after its own 0020 supplier, so the
                // children stay grouped under their parent. Moving the inner loop out would detach
                // them from their supplier.
                if (Registro_0000.Registros_0020 != null && Registro_0000.Registros_0020.Count > 0)
                {
                    // Suppliers are written in list order. Here and in every loop below, a null
                    // list is handled the same as an empty one and writes nothing.
                    foreach (var registro0020 in Registro_0000.Registros_0020)
                    {
                        _GravaLinha(ref f, registro0020.ToString());

                        if (registro0020.Registros_0021 != null && registro0020.Registros_0021.Count > 0)
                        {
                            foreach (var registro0021 in registro0020.Registros_0021)
                            {
                                _GravaLinha(ref f, registro0021.ToString());
                            }
                        }
                    }
                }

                // 0030 records have no children, so each one is a single line.
                if (Registro_0000.Registros_0030 != null && Registro_0000.Registros_0030.Count > 0)
                {
                    foreach (var registro0030 in Registro_0000.Registros_0030)
                    {
                        _GravaLinha(ref f, registro0030.ToString());
                    }
                }

                // Product children are nested under each 0100: every 0110 is followed by its own
                // 0115 lines, then come the 0120 and 0130 lines. The parent must always come
                // before its children.
                if (Registro_0000.Registros_0100 != null && Registro_0000.Registros_0100.Count > 0)
                {
                    // For example, a product with two 0110 (the first holding one 0115), one 0120
                    // and no 0130 writes 0100, 0110, 0115, 0110 and 0120, five lines in all.
                    foreach (var registro0100 in Registro_0000.Registros_0100)
                    {
                        _GravaLinha(ref f, registro0100.ToString());

                        if (registro0100.Registros_0110 != null && registro0100.Registros_0110.Count > 0)
                        {
                            foreach (var registro0110 in registro0100.Registros_0110)
                            {
                                _GravaLinha(ref f, registro0110.ToString());

                                if (registro0110.Registros_0115 != null && registro0110.Registros_0115.Count > 0)
                                {
                                    foreach (var registro0115 in registro0110.Registros_0115)
                                    {
                                        _GravaLinha(ref f, registro0115.ToString());
                                    }
                                }
                            }
                        }

                        // The 0120 lines come after all of this product's 0110/0115 lines and are
                        // not interleaved with them.
                        if (registro0100.Registros_0120 != null && registro0100.Registros_0120.Count > 0)
                        {
                            foreach (var registro0120 in registro0100.Registros_0120)
                            {
                                _GravaLinha(ref f, registro0120.ToString());
                            }
                        }

                        // The 0130 lines close this product before the next 0100 begins.
                        if (registro0100.Registros_0130 != null && registro0100.Registros_0130.Count > 0)
                        {
                            foreach (var registro0130 in registro0100.Registros_0130)
                            {
                                _GravaLinha(ref f, registro0130.ToString());
                            }
                        }
                    }
                }

                // Top-level blocks are emitted in a fixed order: 0000, 0020/0021, 0030, 0100 tree,
                // 0160, 0200, 0220, 0230, 0240, then the 1000 documents. Reordering these loops
                // changes the file layout.
                if (Registro_0000.Registros_0160 != null && Registro_0000.Registros_0160.Count > 0)
                {
                    // From 0160 to 0240 each list is flat: one line per entry and no nested
                    // records.
                    foreach (var registro0160 in Registro_0000.Registros_0160)
                    {
                        _GravaLinha(ref f, registro0160.ToString());
                    }
                }

                if (Registro_0000.Registros_0200 != null && Registro_0000.Registros_0200.Count > 0)
                {
                    foreach (var registro0200 in Registro_0000.Registros_0200)
                    {
                        _GravaLinha(ref f, registro0200.ToString());
                    }
                }

                if (Registro_0000.Registros_0220 != null && Registro_0000.Registros_0220.Count > 0)
                {
                    foreach (var registro0220 in Registro_0000.Registros_0220)
                    {
                        _GravaLinha(ref f, registro0220.ToString());
                    }
                }

                if (Registro_0000.Registros_0230 != null && Registro_0000.Registros_0230.Count > 0)
                {
                    foreach (var registro0230 in Registro_0000.Registros_0230)
                    {
                        _GravaLinha(ref f, registro0230.ToString());
                    }
                }

                if (Registro_0000.Registros_0240 != null && Registro_0000.Registros_0240.Count > 0)
                {
                    foreach (var registro0240 in Registro_0000.Registros_0240)
                    {
                        _GravaLinha(ref f, registro0240.ToString());
                    }
                }

                // Each 1000 document is followed by all of its child lists in this fixed sequence.
                // Every 1310 line sits directly under its 1300 line.
                if (Registro_0000.Registros_1000 != null && Registro_0000.Registros_1000.Count > 0)
                {
                    // Each document is written in full before the next 1000 starts, so its child
                    // lines never mix with another document's.
                    foreach (var registro1000 in Registro_0000.Registros_1000)
                    {
                        _GravaLinha(ref f, registro1000.ToString());

                        // The child order is 1010, 1015, 1020, 1030, 1040, 1060, 1070, 1081, 1082,
                        // 1083, 1084, 1090, 1097, 1200, 1300 with its 1310, then 1500.
                        if (registro1000.Registros_1010 != null && registro1000.Registros_1010.Count > 0)
                        {
                            foreach (var registro1010 in registro1000.Registros_1010)
                            {
                                _GravaLinha(ref f, registro1010.ToString());
                            }
                        }

                        if (registro1000.Registros_1015 != null && registro1000.Registros_1015.Count > 0)
                        {
                            foreach (var registro1015 in registro1000.Registros_1015)
                            {
                                _GravaLinha(ref f, registro1015.ToString());
                            }
                        }

                        if (registro1000.Registros_1020 != null && registro1000.Registros_1020.Count > 0)
                        {
                            foreach (var registro1020 in registro1000.Registros_1020)
                            {
                                _GravaLinha(ref f, registro1020.ToString());
                            }
                        }

                        if (registro1000.Registros_1030 != null && registro1000.Registros_1030.Count > 0)
                        {
                            foreach (var registro1030 in registro1000.Registros_1030)
                            {
                                _GravaLinha(ref f, registro1030.ToString());
                            }
                        }

                        if (registro1000.Registros_1040 != null && registro1000.Registros_1040.Count > 0)
                        {
                            foreach (var registro1040 in registro1000.Registros_1040)
                            {
                                _GravaLinha(ref f, registro1040.ToString());
                            }
                        }

                        if (registro1000.Registros_1060 != null && registro1000.Registros_1060.Count > 0)
                        {
                            foreach (var registro1060 in registro1000.Registros_1060)
                            {
                                _GravaLinha(ref f, registro1060.ToString());
                            }
                        }

                        if (registro1000.Registros_1070 != null && registro1000.Registros_1070.Count > 0)
                        {
                            foreach (var registro1070 in registro1000.Registros_1070)
                            {
                                _GravaLinha(ref f, registro1070.ToString());
                            }
                        }

                        if (registro1000.Registros_1081 != null && registro1000.Registros_1081.Count > 0)
                        {
                            foreach (var registro1081 in registro1000.Registros_1081)
                            {
                                _GravaLinha(ref f, registro1081.ToString());
                            }
                        }

                        if (registro1000.Registros_1082 != null && registro1000.Registros_1082.Count > 0)
                        {
                            foreach (var registro1082 in registro1000.Registros_1082)
                            {
                                _GravaLinha(ref f, registro1082.ToString());
                            }
                        }

                        if (registro1000.Registros_1083 != null && registro1000.Registros_1083.Count > 0)
                        {
                            foreach (var registro1083 in registro1000.Registros_1083)
                            {
                                _GravaLinha(ref f, registro1083.ToString());
                            }
                        }

                        if (registro1000.Registros_1084 != null && registro1000.Registros_1084.Count > 0)
                        {
                            foreach (var registro1084 in registro1000.Registros_1084)
                            {
                                _GravaLinha(ref f, registro1084.ToString());
                            }
                        }

                        if (registro1000.Registros_1090 != null && registro1000.Registros_1090.Count > 0)
                        {
                            foreach (var registro1090 in registro1000.Registros_1090)
                            {
                                _GravaLinha(ref f, registro1090.ToString());
                            }
                        }

                        if (registro1000.Registros_1097 != null && registro1000.Registros_1097.Count > 0)
                        {
                            foreach (var registro1097 in registro1000.Registros_1097)
                            {
                                _GravaLinha(ref f, registro1097.ToString());
                            }
                        }

                        if (registro1000.Registros_1200 != null && registro1000.Registros_1200.Count > 0)
                        {
                            foreach (var registro1200 in registro1000.Registros_1200)
                            {
                                _GravaLinha(ref f, registro1200.ToString());
                            }
                        }

                        if (registro1000.Registros_1300 != null && registro1000.Registros_1300.Count > 0)
                        {
                            foreach (var registro1300 in registro1000.Registros_1300)
                            {
                                _GravaLinha(ref f, registro1300.ToString());

                                // For example, two 1300 entries with two and zero 1310 children
                                // write 1300, 1310, 1310, 1300.
                                if (registro1300.Registros_1310 != null && registro1300.Registros_1310.Count > 0)
                                {
                                    foreach (var registro1310 in registro1300.Registros_1310)
                                    {
                                        _GravaLinha(ref f, registro1310.ToString());
                                    }
                                }
                            }
                        }

                        // The 1500 lines are last for each document, after every 1300/1310 line.
                        if (registro1000.Registros_1500 != null && registro1000.Registros_1500.Count > 0)
                        {
                            foreach (var registro1500 in registro1000.Registros_1500)
                            {
                                _GravaLinha(ref f, registro1500.ToString());
                            }
                        }
                    }
                }

                // The writer is closed only on the success path here. The catch covers the failure
                // path.
                f.Close();
                // Reached only when every line was written and the writer closed. On any failure
                // the catch throws instead.
                return true;
            }
            catch (Exception ex)
            {
                // Closes whatever was written so far. The partial file is left on disk.
                f?.Close();
                // The original exception is kept as InnerException. Callers see an exception
                // rather than a false return, so the method only ever returns true.
                throw new Exception($"Erro ao gerar arquivo DOMINIO: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Valida dados antes da geração do arquivo
        /// </summary>
        public bool ValidarDados()
        {
            // Only the 0000 company registration is checked. Null and empty both fail, but a
            // whitespace-only value passes, and no list or child record is inspected.
            if (string.IsNullOrEmpty(Registro_0000.Inscricao_Empresa))
            {
                // Throwing is the only failure signal, so a true return means the check passed and
                // callers need a try/catch to handle failure.
                throw new ArgumentException("Inscrição da empresa (CNPJ/CPF) é obrigatória no registro 0000");
            }

            return true;
        }

        /// <summary>
        /// Retorna estatísticas do contexto DOMINIO
        /// </summary>
        public string ObterEstatisticas()
        {
            // Builds a plain-text report of counts. Each null list prints 0 through the ?. and ??
            // pair.
            var stats = new System.Text.StringBuilder();
            stats.AppendLine("=== ESTATÍSTICAS DO ARQUIVO DOMINIO ===");
            // Interpolated as is, so a null registration leaves nothing after the label.
            stats.AppendLine($"CNPJ/CPF da Empresa: {Registro_0000.Inscricao_Empresa}");
            // The counts are top-level entries only: 0021 children and the 0110, 0120 and 0130
            // lists under products are not included, and no line reports 0030.
            stats.AppendLine($"Fornecedores (0020): {Registro_0000.Registros_0020?.Count ?? 0}");
            stats.AppendLine($"Produtos (0100): {Registro_0000.Registros_0100?.Count ?? 0}");
            stats.AppendLine($"Grupos de Produtos (0160): {Registro_0000.Registros_0160?.Count ?? 0}");
            stats.AppendLine($"Contas Contábeis (0200): {Registro_0000.Registros_0200?.Count ?? 0}");
            stats.AppendLine($"Históricos Contábeis (0220): {Registro_0000.Registros_0220?.Count ?? 0}");
            stats.AppendLine($"Departamentos (0230): {Registro_0000.Registros_0230?.Count ?? 0}");
            stats.AppendLine($"Centros de Custos (0240): {Registro_0000.Registros_0240?.Count ?? 0}");
            stats.AppendLine("");
            stats.AppendLine("=== BLOCO 1 - DOCUMENTOS FISCAIS ===");
            stats.AppendLine($"Notas Fiscais de Entrada (1000): {Registro_0000.Registros_1000?.Count ?? 0}");
            // Totals the 1300 entries across all documents. For example, two documents with 3 and
            // 2 entries give 5.
            stats.AppendLine($"Lançamentos Contábeis (1300): {Registro_0000.Registros_1000?.Sum(r => r.Registros_1300?.Count ?? 0) ?? 0}");
            // Reflects the latest GerarArquivo run, or 0 if none has run on this instance. It is
            // not recomputed from the lists, so after the lists change it can disagree with the
            // counts above.
            stats.AppendLine($"Total de Linhas Gravadas: {TotalLinhas}");
            
            return stats.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Has only an empty public constructor and no other members.
    /// </summary>
    public class Class1
    {
        public Class1()
        {
        }
    }
}
