/*
 * Keeps vehicle records in SQL Server through stored procedures. It loads a vehicle with its meter
 * readings, fuel links and per-collaborator usage periods, validates and saves all of them in one
 * transaction, and deletes a vehicle only when nothing references it. It also lets the session
 * user post readings and remove their own latest reading. Expected rule failures come back as a
 * returned MensagemInformativa_Exception, with null meaning success, while unexpected errors
 * propagate. Each data method takes an optional connection, which lets Salvar, Excluir,
 * Lancar_Leitura and Excluir_Leitura_Propria run their nested loads and checks on one connection.
 * DateTime.MinValue stands for "no date" and becomes NULL on the way to the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Comum.Veiculo
{
    /// <summary>
    /// Static holder with no fields of its own; each call depends only on its arguments, the
    /// connection passed in and the session resolved through GlobalUtil.
    /// </summary>
    public static class Veiculos
    {
        /// <summary>
        /// Length limits are compared with trimmed text. The plate limit applies after
        /// Normalizar_Placa strips hyphens and spaces, so "ABC-1D23" counts as 7 characters.
        /// </summary>
        public const int cntTamanho_Nome = 120;
        public const int cntTamanho_Placa = 8;
        public const int cntTamanho_Modelo = 60;
        public const int cntTamanho_Cor = 30;
        public const int cntTamanho_Renavam = 11;
        public const int cntTamanho_Chassi = 60;
        /// <summary>
        /// Lower bound for both year fields. Validar_Campos_V6 computes the upper bound at run time
        /// as next calendar year.
        /// </summary>
        public const int cntAno_Minimo = 1900;

        /// <summary>
        /// Stored as its integer in vekm_origem. Salvar stamps every new reading with ATMOS, while
        /// Lancar_Leitura stores whatever origin its caller passes.
        /// </summary>
        public enum Origem_Leitura
        {
            ATMOS = 0,
            WebAtmos = 1,
            CALTARIXTools = 2
        }

        /// <summary>
        /// Persisted as its integer in veic_posse. Salvar treats every value except Proprio as
        /// leased when it sends lessor and lease dates, but Validar_Campos_V6 requires a lessor and
        /// start date only for Locado.
        /// </summary>
        public enum Tipo_Posse
        {
            Proprio = 0,
            Locado = 1,
            Comodato = 2
        }

        /// <summary>
        /// Editable aggregate passed between Carregar, Validar and Salvar. A blank ID marks a
        /// vehicle not yet inserted, and after a successful Salvar the ID holds the key the
        /// database returned.
        /// </summary>
        public class Veiculo
        {
            public string ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            public string Placa { get; set; } = string.Empty;
            public string UF { get; set; } = string.Empty;
            public string Observacoes { get; set; } = string.Empty;
            public string Centro_Custo_ID { get; set; } = string.Empty;
            public string Centro_Custo_Nome { get; set; } = string.Empty;
            public string Colaborador_ID { get; set; } = string.Empty;
            public bool Inativo { get; set; }
            /// <summary>
            /// Readings with a blank ID are treated as new and inserted on save; readings that
            /// already have an ID are never rewritten by Salvar.
            /// </summary>
            public List<Leitura_KM> Leituras { get; set; } = new List<Leitura_KM>();
            /// <summary>
            /// IDs of readings to delete on save; each non-blank entry must parse as a Guid or
            /// Salvar throws and rolls back.
            /// </summary>
            public List<string> Leituras_Removidas { get; set; } = new List<string>();

            /// <summary>
            /// When false, Salvar writes only the base columns, skips Validar_Campos_V6, uses km in
            /// reading messages and leaves fuels and usage periods untouched in the database.
            /// </summary>
            public bool Gravar_Campos_V6 { get; set; }
            /// <summary>
            /// Must be positive and present in the type list when the extended fields are
            /// validated.
            /// </summary>
            public int Tipo_ID { get; set; }
            public int Marca_ID { get; set; }
            public string Modelo { get; set; } = string.Empty;
            /// <summary>
            /// Zero means not informed and skips the year checks; otherwise both years must fall
            /// between cntAno_Minimo and next year.
            /// </summary>
            public int Ano_Fabricacao { get; set; }
            public int Ano_Modelo { get; set; }
            public string Cor { get; set; } = string.Empty;
            public string Renavam { get; set; } = string.Empty;
            public string Chassi { get; set; } = string.Empty;
            public Tipo_Posse Posse { get; set; }
            public string Locador_ID { get; set; } = string.Empty;
            public string Locador_Nome { get; set; } = string.Empty;
            /// <summary>
            /// DateTime.MinValue means no date; Data_Ou_Nulo sends it as NULL and Data_Ou_Minimo
            /// reads NULL back as MinValue.
            /// </summary>
            public DateTime Locacao_Inicio { get; set; } = DateTime.MinValue;
            public DateTime Locacao_Fim { get; set; } = DateTime.MinValue;
            public Unidade_Medicao Unidade { get; set; }
            public int Capacidade_KG { get; set; }
            public DateTime Frota_Entrada { get; set; } = DateTime.MinValue;
            public DateTime Frota_Saida { get; set; } = DateTime.MinValue;
            /// <summary>
            /// Fuel IDs; on save the vehicle's fuel links are cleared and rebuilt from this list,
            /// dropping zero, negative and repeated values.
            /// </summary>
            public List<int> Combustiveis { get; set; } = new List<int>();
            /// <summary>
            /// Periods with ID &lt;= 0 are inserted; all periods are sent on save and get their
            /// database IDs back only after commit.
            /// </summary>
            public List<Uso_Colaborador> Usos { get; set; } = new List<Uso_Colaborador>();
            /// <summary>
            /// Period IDs to delete on save; only values greater than zero are sent.
            /// </summary>
            public List<int> Usos_Removidos { get; set; } = new List<int>();
        }

        /// <summary>
        /// One meter reading. KM holds the value in the vehicle's unit, km or hours. Data is
        /// compared by calendar day only, and Registro is the recording time that
        /// Excluir_Leitura_Propria uses to find a user's latest reading.
        /// </summary>
        public class Leitura_KM
        {
            public string ID { get; set; } = string.Empty;
            public DateTime Data { get; set; } = DateTime.MinValue;
            public int KM { get; set; }
            public string Usuario_ID { get; set; } = string.Empty;
            public string Usuario_Nome { get; set; } = string.Empty;
            public DateTime Registro { get; set; } = DateTime.MinValue;
            /// <summary>
            /// Nullable because vekm_origem may be NULL for stored readings.
            /// </summary>
            public Origem_Leitura? Origem { get; set; }
        }

        /// <summary>
        /// Row shape returned by Veiculos_Do_Colaborador; the two last-reading fields are null when
        /// the vehicle has no reading.
        /// </summary>
        public class Veiculo_Em_Uso
        {
            public string ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            public string Placa { get; set; } = string.Empty;
            public string Tipo_Nome { get; set; } = string.Empty;
            public Unidade_Medicao Unidade { get; set; }
            public DateTime? Ultima_Leitura_Data { get; set; }
            public int? Ultima_Leitura_Valor { get; set; }
        }

        /// <summary>
        /// A collaborator's usage period for one vehicle; Fim equal to DateTime.MinValue means the
        /// period is still open.
        /// </summary>
        public class Uso_Colaborador
        {
            public int ID { get; set; }
            public string Colaborador_ID { get; set; } = string.Empty;
            public string Colaborador_Nome { get; set; } = string.Empty;
            public DateTime Inicio { get; set; } = DateTime.MinValue;
            public DateTime Fim { get; set; } = DateTime.MinValue;

            /// <summary>
            /// Inclusive on both ends and by calendar day, time of day ignored. With Inicio 01/03
            /// and Fim 10/03, any time on 10/03 is inside and 11/03 is outside; with Fim unset,
            /// every day from 01/03 on is inside.
            /// </summary>
            public bool Aberto_Em(DateTime dtData)
            {
                return Inicio.Date <= dtData.Date
                    && (Fim == DateTime.MinValue || Fim.Date >= dtData.Date);
            }
        }

        /// <summary>
        /// Only Horas maps to "h"; every other unit, Km included, yields "km". It is used only to
        /// build message text.
        /// </summary>
        public static string Sigla_Unidade(Unidade_Medicao unidade)
        {
            return unidade == Unidade_Medicao.Horas ? "h" : "km";
        }

        /// <summary>
        /// Falls back to the global current session when the caller passes none; the result can
        /// still be null, so callers check it before use.
        /// </summary>
        private static clsSessao Sessao_Contexto(clsSessao objSessao)
        {
            return objSessao ?? GlobalUtil.Sessao.Sessao_Atual;
        }

        /// <summary>
        /// Null and DBNull become MinValue; any other value goes through Convert.ToDateTime, which
        /// throws if the value cannot convert.
        /// </summary>
        private static DateTime Data_Ou_Minimo(object objValor)
        {
            return objValor == null || objValor == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objValor);
        }

        /// <summary>
        /// Inverse of Data_Ou_Minimo for parameters: MinValue becomes DBNull, any other value loses
        /// its time of day.
        /// </summary>
        private static object Data_Ou_Nulo(DateTime dtData)
        {
            return dtData == DateTime.MinValue ? (object)DBNull.Value : dtData.Date;
        }

        /// <summary>
        /// Shared by Carregar and Listar_Leituras, so both result sets must expose the same
        /// columns, including the joined user name. vekm_data and vekm_km must be non-null because
        /// Convert throws on DBNull.
        /// </summary>
        private static Leitura_KM Ler_Leitura(DataRow dr)
        {
            return new Leitura_KM
            {
                ID = dr["vekm_pkey"].ToString(),
                Data = Convert.ToDateTime(dr["vekm_data"]),
                KM = Convert.ToInt32(dr["vekm_km"]),
                Usuario_ID = dr["vekm_cuse_fkey"].ToString().Trim(),
                Usuario_Nome = dr["cuse_desc"].ToString().Trim(),
                Origem = dr["vekm_origem"] == DBNull.Value ? (Origem_Leitura?)null : (Origem_Leitura)Convert.ToInt32(dr["vekm_origem"]),
                Registro = Data_Ou_Minimo(dr["vekm_registro"])
            };
        }

        /// <summary>
        /// Returns the procedure's first table as is for grid binding; a null return means success.
        /// </summary>
        public static Exception Atualizar_Grid(out DataTable dados, ConexaoSqlClient objConexao = null)
        {
            dados = null;
            // True only when this method creates the connection. The finally block closes only
            // owned connections, so a caller's connection, and any transaction on it, stays open.
            var bFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);
                // Only the first table of the procedure's result is read; any further tables are
                // ignored.
                dados = objStoredProcedure.Retorno_DataSet.Tables[0];

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success, returned message and exception alike. It closes an owned
                // connection only if it reports Open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Reads four result sets in fixed order: the vehicle row, its readings, its fuel links and
        /// its usage periods. The table indexes must match the procedure's output order. When the
        /// vehicle does not exist it returns an informative message and veiculo stays null.
        /// </summary>
        public static Exception Carregar(string sID, out Veiculo veiculo, ConexaoSqlClient objConexao = null)
        {
            veiculo = null;
            var bFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_Carregar");
                objStoredProcedure.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sID, false);
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                // A missing row is a normal outcome here: the message is returned and not thrown,
                // and Excluir relies on that to stop early.
                if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O veículo não foi encontrado. Ele pode ter sido excluído por outro usuário.");
                }

                var drVeiculo = objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0];
                // DBNull.ToString() yields an empty string, so text columns tolerate NULL. The
                // Convert.ToInt32 and Convert.ToBoolean calls throw on DBNull, so those columns
                // must come back non-null even for vehicles never saved with the extended fields.
                veiculo = new Veiculo
                {
                    ID = drVeiculo["veic_pkey"].ToString(),
                    Codigo = drVeiculo["veic_code"].ToString(),
                    Nome = drVeiculo["veic_desc"].ToString().Trim(),
                    Placa = drVeiculo["veic_chapa"].ToString().Trim(),
                    UF = drVeiculo["veic_uf"].ToString().Trim(),
                    Observacoes = drVeiculo["veic_memo"].ToString(),
                    Centro_Custo_ID = drVeiculo["veic_acco_fkey"].ToString().Trim(),
                    Centro_Custo_Nome = drVeiculo["acco_desc"].ToString().Trim(),
                    Colaborador_ID = drVeiculo["veic_empl_fkey"].ToString().Trim(),
                    Inativo = Convert.ToBoolean(drVeiculo["veic_inativo"]),

                    Tipo_ID = Convert.ToInt32(drVeiculo["veic_vetip_fkey"]),
                    Marca_ID = Convert.ToInt32(drVeiculo["veic_vemrc_fkey"]),
                    Modelo = drVeiculo["veic_modelo"].ToString().Trim(),
                    Ano_Fabricacao = Convert.ToInt32(drVeiculo["veic_ano_fabricacao"]),
                    Ano_Modelo = Convert.ToInt32(drVeiculo["veic_ano_modelo"]),
                    Cor = drVeiculo["veic_cor"].ToString().Trim(),
                    Renavam = drVeiculo["veic_renavam"].ToString().Trim(),
                    Chassi = drVeiculo["veic_chassi"].ToString().Trim(),
                    Posse = (Tipo_Posse)Convert.ToInt32(drVeiculo["veic_posse"]),
                    Locador_ID = drVeiculo["veic_locador_fkey"].ToString().Trim(),
                    Locador_Nome = drVeiculo["dist_desc"].ToString().Trim(),
                    Locacao_Inicio = Data_Ou_Minimo(drVeiculo["veic_locacao_inicio"]),
                    Locacao_Fim = Data_Ou_Minimo(drVeiculo["veic_locacao_fim"]),
                    Unidade = (Unidade_Medicao)Convert.ToInt32(drVeiculo["veic_unidade"]),
                    Capacidade_KG = Convert.ToInt32(drVeiculo["veic_capacidade_kg"]),
                    Frota_Entrada = Data_Ou_Minimo(drVeiculo["veic_frota_entrada"]),
                    Frota_Saida = Data_Ou_Minimo(drVeiculo["veic_frota_saida"])
                };

                // Table 1 holds the readings, kept in the order the procedure returns them.
                foreach (DataRow drLeitura in objStoredProcedure.Retorno_DataSet.Tables[1].Rows)
                {
                    veiculo.Leituras.Add(Ler_Leitura(drLeitura));
                }

                // Table 2 holds only the linked fuel IDs.
                foreach (DataRow drCombustivel in objStoredProcedure.Retorno_DataSet.Tables[2].Rows)
                {
                    veiculo.Combustiveis.Add(Convert.ToInt32(drCombustivel["vecv_vecmb_fkey"]));
                }

                // Table 3 holds the usage periods. vecol_inicio must be non-null, while a NULL
                // vecol_fim becomes MinValue, an open period.
                foreach (DataRow drUso in objStoredProcedure.Retorno_DataSet.Tables[3].Rows)
                {
                    veiculo.Usos.Add(new Uso_Colaborador
                    {
                        ID = Convert.ToInt32(drUso["vecol_id"]),
                        Colaborador_ID = drUso["vecol_empl_fkey"].ToString().Trim(),
                        Colaborador_Nome = drUso["empl_desc"].ToString().Trim(),
                        Inicio = Convert.ToDateTime(drUso["vecol_inicio"]),
                        Fim = Data_Ou_Minimo(drUso["vecol_fim"])
                    });
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Lists where the vehicle is referenced, one "quantity description" string per row. For
        /// example, Quantidade 1500 formats with the current culture's group separator, such as
        /// "1.500" under pt-BR. An empty list means no references, which is what Excluir requires.
        /// </summary>
        public static Exception Uso(string sID, out List<string> listUso, ConexaoSqlClient objConexao = null)
        {
            // Created before the try so callers get an empty list, not null, on every return path.
            listUso = new List<string>();
            var bFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_Uso");
                objStoredProcedure.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sID, false);
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                foreach (DataRow drUso in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    listUso.Add(string.Format("{0:N0} {1}", Convert.ToInt32(drUso["Quantidade"]), drUso["Descricao"]));
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Removes every hyphen and space and uppercases with the current culture, so " abc-1d23 "
        /// becomes "ABC1D23". Blank input returns an empty string, which the rest of the class
        /// treats as "no plate".
        /// </summary>
        public static string Normalizar_Placa(string sPlaca)
        {
            if (sPlaca.IsNullOrWhiteSpace()) return string.Empty;
            return sPlaca.Replace("-", string.Empty).Replace(" ", string.Empty).Trim().ToUpper();
        }

        /// <summary>
        /// Checks one reading against the vehicle's others. The date must be set and not in the
        /// future, and the value must be above zero. No other reading may share the same day and
        /// value. The value must be at least the highest reading dated on or before its day and at
        /// most the lowest reading dated after it. The unit only changes message text. A null list
        /// skips the comparisons.
        /// </summary>
        public static Exception Validar_Leitura(Leitura_KM leitura, IEnumerable<Leitura_KM> listLeituras_Atuais, Unidade_Medicao unidade = Unidade_Medicao.Km)
        {
            var sUnidade = Sigla_Unidade(unidade);
            if (leitura.Data == DateTime.MinValue) return new MensagemInformativa_Exception("Informe a data da leitura.");
            if (leitura.Data.Date > DateTime.Today) return new MensagemInformativa_Exception("A data da leitura não pode ser futura.");
            if (leitura.KM <= 0) return new MensagemInformativa_Exception("Informe o valor lido em " + sUnidade + ", maior que zero.");

            if (listLeituras_Atuais == null) return null;
            // Excludes the reading itself by reference, because Salvar passes a list that already
            // contains it; a separate object with equal values is still compared.
            var listOutras = listLeituras_Atuais.Where(l => !ReferenceEquals(l, leitura)).ToList();

            // Same calendar day and same value is rejected. The same value on a different day
            // passes here, since the order checks below reject only strictly lower or strictly
            // higher values.
            if (listOutras.Any(l => l.Data.Date == leitura.Data.Date && l.KM == leitura.KM))
            {
                return new MensagemInformativa_Exception(string.Format("Já existe uma leitura de {0:N0} {1} em {2:dd/MM/yyyy}.", leitura.KM, sUnidade, leitura.Data));
            }

            // Uses the highest value dated on or before the reading's day, not the most recent one
            // by date. A reading on the same day therefore counts as earlier. Example: existing
            // readings of 50,000 on 10/03 and 52,000 on 20/03; a new 49,000 on 15/03 fails against
            // 50,000.
            var objAnterior = listOutras.Where(l => l.Data.Date <= leitura.Data.Date).OrderByDescending(l => l.KM).FirstOrDefault();
            if (objAnterior != null && leitura.KM < objAnterior.KM)
            {
                return new MensagemInformativa_Exception(string.Format("A leitura de {0:N0} {1} é menor que a de {2:N0} {3} em {4:dd/MM/yyyy}. Confira o valor. Se a leitura anterior estiver errada, corrija pelo cadastro do veículo.", leitura.KM, sUnidade, objAnterior.KM, sUnidade, objAnterior.Data));
            }

            // Uses the lowest value dated strictly after the reading's day. Continuing the
            // example, 53,000 on 15/03 fails against 52,000 on 20/03, while 51,000 on 15/03 passes
            // both checks.
            var objPosterior = listOutras.Where(l => l.Data.Date > leitura.Data.Date).OrderBy(l => l.KM).FirstOrDefault();
            if (objPosterior != null && leitura.KM > objPosterior.KM)
            {
                return new MensagemInformativa_Exception(string.Format("A leitura de {0:N0} {1} em {2:dd/MM/yyyy} é maior que a de {3:N0} {4} em {5:dd/MM/yyyy}, que é posterior. Confira a data e o valor.", leitura.KM, sUnidade, leitura.Data, objPosterior.KM, sUnidade, objPosterior.Data));
            }

            return null;
        }

        /// <summary>
        /// Checks one usage period: collaborator and start are required, and an end date may not
        /// precede the start. It then rejects any other period of the same collaborator that
        /// overlaps it. Periods of different collaborators may overlap freely.
        /// </summary>
        public static Exception Validar_Uso(Uso_Colaborador uso, IEnumerable<Uso_Colaborador> listUsos_Atuais)
        {
            if (uso.Colaborador_ID.IsNullOrWhiteSpace()) return new MensagemInformativa_Exception("Informe o colaborador do período de uso.");
            if (uso.Inicio == DateTime.MinValue) return new MensagemInformativa_Exception("Informe o início do período de uso.");
            if (uso.Fim != DateTime.MinValue && uso.Fim.Date < uso.Inicio.Date)
            {
                return new MensagemInformativa_Exception(string.Format("O fim do período de uso ({0:dd/MM/yyyy}) é antes do início ({1:dd/MM/yyyy}).", uso.Fim, uso.Inicio));
            }

            if (listUsos_Atuais == null) return null;

            // An open end is treated as DateTime.MaxValue so it overlaps every later period.
            // Example: an open period from 01/03 conflicts with a period 01/06 to 30/06.
            var dtFim = uso.Fim == DateTime.MinValue ? DateTime.MaxValue : uso.Fim.Date;
            // Bounds are inclusive by day, so one period ending 10/03 and another starting 10/03
            // overlap and are rejected. Collaborator IDs are compared after trimming, which
            // absorbs padding from fixed-width key columns.
            var objSobreposto = listUsos_Atuais.FirstOrDefault(u =>
                !ReferenceEquals(u, uso)
                && u.Colaborador_ID.Trim() == uso.Colaborador_ID.Trim()
                && u.Inicio.Date <= dtFim
                && (u.Fim == DateTime.MinValue ? DateTime.MaxValue : u.Fim.Date) >= uso.Inicio.Date);

            if (objSobreposto != null)
            {
                // Falls back to a generic subject when the period carries no collaborator name.
                var sNome = uso.Colaborador_Nome.IsNullOrWhiteSpace() ? "O colaborador" : uso.Colaborador_Nome.Trim();
                var sFim = objSobreposto.Fim == DateTime.MinValue ? "sem fim" : string.Format("até {0:dd/MM/yyyy}", objSobreposto.Fim);
                return new MensagemInformativa_Exception(string.Format("{0} já tem um período de uso deste veículo de {1:dd/MM/yyyy} {2}. Ajuste as datas para os períodos não se sobreporem.", sNome, objSobreposto.Inicio, sFim));
            }

            return null;
        }

        /// <summary>
        /// Returns the first rule that fails. Name and plate checks need no database. The extended
        /// checks run only when Gravar_Campos_V6 is set, and the plate-conflict query runs last.
        /// The supplied or created connection is shared with Validar_Campos_V6 and the plate query.
        /// </summary>
        public static Exception Validar(Veiculo veiculo, ConexaoSqlClient objConexao = null)
        {
            if (veiculo.Nome.IsNullOrWhiteSpace()) return new MensagemInformativa_Exception("Informe o nome do veículo.");
            if (veiculo.Nome.Trim().Length > cntTamanho_Nome)
            {
                return new MensagemInformativa_Exception(string.Format("O nome tem {0} caracteres. Reduza para até {1}.", veiculo.Nome.Trim().Length, cntTamanho_Nome));
            }

            // Measured after normalization, so a plate typed as "ABC-1234" counts 7 characters and
            // fits the limit of 8.
            var sPlaca = Normalizar_Placa(veiculo.Placa);
            if (sPlaca.Length > cntTamanho_Placa)
            {
                return new MensagemInformativa_Exception(string.Format("A placa tem {0} caracteres sem o hífen. Reduza para até {1}.", sPlaca.Length, cntTamanho_Placa));
            }
            // UF is required only alongside a plate; without a plate it is ignored here and saved
            // as NULL.
            if (sPlaca != string.Empty && veiculo.UF.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Informe a UF da placa.");
            }

            var bFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                // The extended checks load the vehicle type list, which is why they run after the
                // connection is set up.
                if (veiculo.Gravar_Campos_V6)
                {
                    var objValidacao = Validar_Campos_V6(veiculo, sPlaca, objConexao);
                    if (objValidacao != null) return objValidacao;
                }

                // Vehicles without a plate, and inactive vehicles, skip the conflict check, so an
                // inactive record may keep a plate that an active one also uses.
                if (sPlaca == string.Empty || veiculo.Inativo) return null;

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_Placa_Em_Uso");
                objStoredProcedure.Adicionar_Parametro("@placa", SqlDbType.VarChar, sPlaca, false);
                // When editing, the vehicle's own key is excluded so it does not conflict with
                // itself; a new vehicle sends NULL.
                objStoredProcedure.Adicionar_Parametro("@veic_pkey_ignorar", SqlDbType.Char, veiculo.ID.IsNullOrWhiteSpace() ? (object)DBNull.Value : veiculo.ID, false);
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                // Any returned row is a conflict; only the first row's code and name go into the
                // message.
                if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    var drVeiculo = objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0];
                    return new MensagemInformativa_Exception(string.Format("A placa {0} já está no veículo {1} - {2}. Se aquele cadastro não é mais usado, marque-o como inativo antes.", sPlaca, drVeiculo["veic_code"], drVeiculo["veic_desc"]));
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Validates the extended fields in order: type, plate required by the type, text lengths,
        /// Renavam, years, capacity, lease data, fleet dates, then usage periods. It returns the
        /// first failure. It uses the caller's connection and never closes it.
        /// </summary>
        private static Exception Validar_Campos_V6(Veiculo veiculo, string sPlaca, ConexaoSqlClient objConexao)
        {
            if (veiculo.Tipo_ID <= 0) return new MensagemInformativa_Exception("Informe o tipo do veículo.");

            // The type lookup runs on the same connection; an error result from it is returned
            // unchanged.
            var objException = Veiculos_Tipos.Listar(false, out List<Veiculos_Tipos.Tipo> listTipos, objConexao);
            if (objException != null) return objException;

            var objTipo = listTipos.FirstOrDefault(t => t.ID == veiculo.Tipo_ID);
            // A type ID that is not in the returned list is reported as possibly removed by
            // another user.
            if (objTipo == null) return new MensagemInformativa_Exception("O tipo do veículo não foi encontrado. Ele pode ter sido excluído por outro usuário. Escolha o tipo de novo.");
            // Types flagged Emplacado require a plate; the UF check for a present plate already
            // happened in Validar.
            if (objTipo.Emplacado && sPlaca == string.Empty) return new MensagemInformativa_Exception("Veículo do tipo " + objTipo.Nome + " tem placa. Informe a placa e a UF.");

            if (veiculo.Modelo.Trim().Length > cntTamanho_Modelo) return new MensagemInformativa_Exception(string.Format("O modelo tem {0} caracteres. Reduza para até {1}.", veiculo.Modelo.Trim().Length, cntTamanho_Modelo));
            if (veiculo.Cor.Trim().Length > cntTamanho_Cor) return new MensagemInformativa_Exception(string.Format("A cor tem {0} caracteres. Reduza para até {1}.", veiculo.Cor.Trim().Length, cntTamanho_Cor));
            if (veiculo.Chassi.Trim().Length > cntTamanho_Chassi) return new MensagemInformativa_Exception(string.Format("O chassi tem {0} caracteres. Reduza para até {1}.", veiculo.Chassi.Trim().Length, cntTamanho_Chassi));

            var sRenavam = veiculo.Renavam.Trim();
            // Blank is allowed. Otherwise the value must be digits only with at most 11
            // characters, so "12345678901" passes while "1234567890A" or a 12-digit value fails.
            if (sRenavam != string.Empty && (!sRenavam.All(char.IsDigit) || sRenavam.Length > cntTamanho_Renavam))
            {
                return new MensagemInformativa_Exception(string.Format("O Renavam tem só números, até {0} dígitos. Confira o valor {1}.", cntTamanho_Renavam, sRenavam));
            }

            // The upper bound moves with the clock: if the current year is Y, years from 1900 to
            // Y+1 are accepted.
            var iAnoMaximo = DateTime.Today.Year + 1;
            if (veiculo.Ano_Fabricacao != 0 && (veiculo.Ano_Fabricacao < cntAno_Minimo || veiculo.Ano_Fabricacao > iAnoMaximo))
            {
                return new MensagemInformativa_Exception(string.Format("O ano de fabricação {0} não é válido. Informe com quatro dígitos, entre {1} e {2}.", veiculo.Ano_Fabricacao, cntAno_Minimo, iAnoMaximo));
            }
            if (veiculo.Ano_Modelo != 0 && (veiculo.Ano_Modelo < cntAno_Minimo || veiculo.Ano_Modelo > iAnoMaximo))
            {
                return new MensagemInformativa_Exception(string.Format("O ano do modelo {0} não é válido. Informe com quatro dígitos, entre {1} e {2}.", veiculo.Ano_Modelo, cntAno_Minimo, iAnoMaximo));
            }
            // Checked only when both years are set: manufacture 2020 allows model year 2020 or
            // 2021, and rejects 2019 and 2022.
            if (veiculo.Ano_Fabricacao != 0 && veiculo.Ano_Modelo != 0
                && (veiculo.Ano_Modelo < veiculo.Ano_Fabricacao || veiculo.Ano_Modelo > veiculo.Ano_Fabricacao + 1))
            {
                return new MensagemInformativa_Exception(string.Format("O ano do modelo ({0}) deve ser o da fabricação ({1}) ou o seguinte.", veiculo.Ano_Modelo, veiculo.Ano_Fabricacao));
            }

            // Zero capacity is allowed; only negative values are rejected.
            if (veiculo.Capacidade_KG < 0) return new MensagemInformativa_Exception("A capacidade de carga não pode ser negativa.");

            // Only Locado requires a lessor and start date; Comodato passes without them.
            if (veiculo.Posse == Tipo_Posse.Locado)
            {
                if (veiculo.Locador_ID.IsNullOrWhiteSpace()) return new MensagemInformativa_Exception("Veículo locado: informe o fornecedor que loca.");
                if (veiculo.Locacao_Inicio == DateTime.MinValue) return new MensagemInformativa_Exception("Veículo locado: informe o início da locação.");
            }
            // The order of lease dates is checked whenever both are set, whatever the Posse value.
            if (veiculo.Locacao_Inicio != DateTime.MinValue && veiculo.Locacao_Fim != DateTime.MinValue
                && veiculo.Locacao_Fim.Date < veiculo.Locacao_Inicio.Date)
            {
                return new MensagemInformativa_Exception(string.Format("O fim da locação ({0:dd/MM/yyyy}) é antes do início ({1:dd/MM/yyyy}).", veiculo.Locacao_Fim, veiculo.Locacao_Inicio));
            }
            if (veiculo.Frota_Entrada != DateTime.MinValue && veiculo.Frota_Saida != DateTime.MinValue
                && veiculo.Frota_Saida.Date < veiculo.Frota_Entrada.Date)
            {
                return new MensagemInformativa_Exception(string.Format("A saída da frota ({0:dd/MM/yyyy}) é antes da entrada ({1:dd/MM/yyyy}).", veiculo.Frota_Saida, veiculo.Frota_Entrada));
            }

            // Each period is checked against the whole list, so an overlapping pair is reported
            // from whichever member comes first.
            foreach (var objUso in veiculo.Usos)
            {
                objException = Validar_Uso(objUso, veiculo.Usos);
                if (objException != null) return objException;
            }

            return null;
        }

        /// <summary>
        /// Validation runs first, then new readings are checked, all before the transaction starts.
        /// Inside the transaction the vehicle row is saved and its key returned. Removed readings
        /// are deleted and new readings inserted. With the extended fields, fuels are rebuilt and
        /// removed periods deleted before all periods are saved. After commit the in-memory object
        /// is updated. Any exception rolls back and is rethrown.
        /// </summary>
        public static Exception Salvar(Veiculo veiculo, ConexaoSqlClient objConexao = null, clsSessao objSessao = null)
        {
            var bFecharConexao = false;
            // Set between Transacao_Begin and Transacao_Commit, so the catch block rolls back only
            // a transaction that is actually pending.
            var bTransacaoAberta = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                // The resolved session supplies the user ID stamped on newly inserted readings.
                objSessao = Sessao_Contexto(objSessao);
                var exValidacao = Validar(veiculo, objConexao);
                if (exValidacao != null) return exValidacao;

                // Without the extended fields the vehicle's Unidade is not trusted, and reading
                // messages use km.
                var unidade = veiculo.Gravar_Campos_V6 ? veiculo.Unidade : Unidade_Medicao.Km;
                // Only readings with a blank ID are validated. Each is compared with the full
                // list, including other new readings, and existing readings are not checked again.
                foreach (var objNova in veiculo.Leituras.Where(l => l.ID.IsNullOrWhiteSpace()))
                {
                    exValidacao = Validar_Leitura(objNova, veiculo.Leituras, unidade);
                    if (exValidacao != null) return exValidacao;
                }

                var sPlaca = Normalizar_Placa(veiculo.Placa);
                // An empty user ID is later sent as NULL by Inserir_Leitura.
                var sUsuario_ID = objSessao?.Usuario?.ID ?? string.Empty;
                // Period IDs returned by the database are kept here and applied only after commit.
                // After a rollback the in-memory periods still have their old IDs, and a retry
                // inserts them again.
                var dicUsos_IDs = new Dictionary<Uso_Colaborador, int>();
                objConexao.Transacao_Begin();
                bTransacaoAberta = true;

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_Salvar");
                // NULL key makes the procedure insert a row; in both cases its first table returns
                // the vehicle key.
                objStoredProcedure.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, veiculo.ID.IsNullOrWhiteSpace() ? (object)DBNull.Value : veiculo.ID, false);
                objStoredProcedure.Adicionar_Parametro("@veic_desc", SqlDbType.VarChar, veiculo.Nome.Trim(), false);
                // The normalized plate is stored, and an empty plate is stored as NULL.
                objStoredProcedure.Adicionar_Parametro("@veic_chapa", SqlDbType.VarChar, sPlaca == string.Empty ? (object)DBNull.Value : sPlaca, false);
                objStoredProcedure.Adicionar_Parametro("@veic_uf", SqlDbType.VarChar, sPlaca == string.Empty || veiculo.UF.IsNullOrWhiteSpace() ? (object)DBNull.Value : veiculo.UF.Trim(), false);
                objStoredProcedure.Adicionar_Parametro("@veic_memo", SqlDbType.VarChar, veiculo.Observacoes ?? string.Empty, false);
                objStoredProcedure.Adicionar_Parametro("@veic_acco_fkey", SqlDbType.Char, veiculo.Centro_Custo_ID.IsNullOrWhiteSpace() ? (object)DBNull.Value : veiculo.Centro_Custo_ID, false);
                objStoredProcedure.Adicionar_Parametro("@veic_empl_fkey", SqlDbType.Char, veiculo.Colaborador_ID.IsNullOrWhiteSpace() ? (object)DBNull.Value : veiculo.Colaborador_ID, false);
                objStoredProcedure.Adicionar_Parametro("@veic_inativo", SqlDbType.Bit, veiculo.Inativo, false);

                // The flag is always sent; the extended parameters below are added only when it is
                // set.
                objStoredProcedure.Adicionar_Parametro("@Campos_V6", SqlDbType.Bit, veiculo.Gravar_Campos_V6, false);
                if (veiculo.Gravar_Campos_V6)
                {
                    // True for Locado and Comodato, so both keep lessor and lease dates; Proprio
                    // clears them with NULL.
                    var bLocado = veiculo.Posse != Tipo_Posse.Proprio;
                    objStoredProcedure.Adicionar_Parametro("@veic_vetip_fkey", SqlDbType.Int, veiculo.Tipo_ID, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_vemrc_fkey", SqlDbType.Int, veiculo.Marca_ID, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_modelo", SqlDbType.VarChar, veiculo.Modelo.Trim(), false);
                    objStoredProcedure.Adicionar_Parametro("@veic_ano_fabricacao", SqlDbType.Int, veiculo.Ano_Fabricacao, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_ano_modelo", SqlDbType.Int, veiculo.Ano_Modelo, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_cor", SqlDbType.VarChar, veiculo.Cor.Trim(), false);
                    objStoredProcedure.Adicionar_Parametro("@veic_renavam", SqlDbType.VarChar, veiculo.Renavam.Trim(), false);
                    // The chassis is stored uppercase, unlike model, color and Renavam, which are
                    // only trimmed.
                    objStoredProcedure.Adicionar_Parametro("@veic_chassi", SqlDbType.VarChar, veiculo.Chassi.Trim().ToUpper(), false);
                    objStoredProcedure.Adicionar_Parametro("@veic_posse", SqlDbType.TinyInt, (int)veiculo.Posse, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_locador_fkey", SqlDbType.Char, bLocado && !veiculo.Locador_ID.IsNullOrWhiteSpace() ? (object)veiculo.Locador_ID : DBNull.Value, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_locacao_inicio", SqlDbType.Date, bLocado ? Data_Ou_Nulo(veiculo.Locacao_Inicio) : DBNull.Value, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_locacao_fim", SqlDbType.Date, bLocado ? Data_Ou_Nulo(veiculo.Locacao_Fim) : DBNull.Value, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_unidade", SqlDbType.TinyInt, (int)veiculo.Unidade, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_capacidade_kg", SqlDbType.Int, veiculo.Capacidade_KG, false);
                    objStoredProcedure.Adicionar_Parametro("@veic_frota_entrada", SqlDbType.Date, Data_Ou_Nulo(veiculo.Frota_Entrada), false);
                    objStoredProcedure.Adicionar_Parametro("@veic_frota_saida", SqlDbType.Date, Data_Ou_Nulo(veiculo.Frota_Saida), false);
                }

                objConexao.Carregar_Stored_Procedure(objStoredProcedure);
                // This key is used for every child write below, so for a new vehicle the readings,
                // fuels and periods attach to the freshly created row.
                var sID = objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["veic_pkey"].ToString();

                // Deletion goes through the same procedure as Excluir_Leitura_Propria. The vehicle
                // key travels with each reading ID, and a non-Guid ID throws FormatException,
                // which rolls back the whole save.
                foreach (var sLeitura_ID in veiculo.Leituras_Removidas.Where(l => !l.IsNullOrWhiteSpace()))
                {
                    var objRemover = new Stored_Procedure("sp_Negocios_Veiculos_KM_Excluir");
                    objRemover.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sID, false);
                    objRemover.Adicionar_Parametro("@vekm_pkey", SqlDbType.UniqueIdentifier, new Guid(sLeitura_ID), false);
                    objConexao.Executar_Stored_Procedure(objRemover);
                }

                // New readings are inserted with the ATMOS origin and the session user; their
                // in-memory IDs stay blank afterwards.
                foreach (var objLeitura in veiculo.Leituras.Where(l => l.ID.IsNullOrWhiteSpace()))
                {
                    Inserir_Leitura(sID, objLeitura, Origem_Leitura.ATMOS, sUsuario_ID, objConexao);
                }

                if (veiculo.Gravar_Campos_V6)
                {
                    // Clearing first makes the saved fuel set equal to the list, so an empty list
                    // removes every link.
                    var objStoredProcedureLimparCombustiveis = new Stored_Procedure("sp_Negocios_Veiculos_Combustivel_Veiculo_Limpar");
                    objStoredProcedureLimparCombustiveis.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sID, false);
                    objConexao.Executar_Stored_Procedure(objStoredProcedureLimparCombustiveis);

                    // Zero and negative IDs are skipped, and Distinct keeps a repeated ID from
                    // being inserted twice.
                    foreach (var iCombustivel in veiculo.Combustiveis.Where(c => c > 0).Distinct())
                    {
                        var objStoredProcedureInserirCombustivel = new Stored_Procedure("sp_Negocios_Veiculos_Combustivel_Veiculo_Inserir");
                        objStoredProcedureInserirCombustivel.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sID, false);
                        objStoredProcedureInserirCombustivel.Adicionar_Parametro("@vecmb_id", SqlDbType.Int, iCombustivel, false);
                        objConexao.Executar_Stored_Procedure(objStoredProcedureInserirCombustivel);
                    }

                    // Deletions run before the saves so that a removed period cannot block the
                    // saves that follow it.
                    foreach (var iUsoRemovido in veiculo.Usos_Removidos.Where(u => u > 0))
                    {
                        var objStoredProcedureExcluirUso = new Stored_Procedure("sp_Negocios_Veiculos_Colaborador_Excluir");
                        objStoredProcedureExcluirUso.Adicionar_Parametro("@vecol_id", SqlDbType.Int, iUsoRemovido, false);
                        objStoredProcedureExcluirUso.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sID, false);
                        objConexao.Executar_Stored_Procedure(objStoredProcedureExcluirUso);
                    }

                    // Every period is sent, new and existing. New ones go with a NULL ID and the
                    // procedure returns the ID that was stored.
                    foreach (var objUso in veiculo.Usos)
                    {
                        var objStoredProcedureSalvarUso = new Stored_Procedure("sp_Negocios_Veiculos_Colaborador_Salvar");
                        objStoredProcedureSalvarUso.Adicionar_Parametro("@vecol_id", SqlDbType.Int, objUso.ID <= 0 ? (object)DBNull.Value : objUso.ID, false);
                        objStoredProcedureSalvarUso.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sID, false);
                        objStoredProcedureSalvarUso.Adicionar_Parametro("@empl_pkey", SqlDbType.Char, objUso.Colaborador_ID.Trim(), false);
                        objStoredProcedureSalvarUso.Adicionar_Parametro("@vecol_inicio", SqlDbType.Date, objUso.Inicio.Date, false);
                        objStoredProcedureSalvarUso.Adicionar_Parametro("@vecol_fim", SqlDbType.Date, Data_Ou_Nulo(objUso.Fim), false);
                        objConexao.Carregar_Stored_Procedure(objStoredProcedureSalvarUso);
                        dicUsos_IDs[objUso] = Convert.ToInt32(objStoredProcedureSalvarUso.Retorno_DataSet.Tables[0].Rows[0]["vecol_id"]);
                    }
                }

                // In-memory updates wait until after commit so a failed save leaves the caller's
                // object as it was.
                objConexao.Transacao_Commit();
                bTransacaoAberta = false;

                veiculo.ID = sID;
                // Codigo is set to the same key string as ID.
                veiculo.Codigo = sID;
                veiculo.Nome = veiculo.Nome.Trim();
                veiculo.Placa = sPlaca;
                // Clearing the removal lists keeps a later Salvar on the same object from sending
                // the same deletions again.
                veiculo.Leituras_Removidas.Clear();
                veiculo.Usos_Removidos.Clear();
                foreach (var kvUso in dicUsos_IDs)
                    kvUso.Key.ID = kvUso.Value;

                return null;
            }
            catch
            {
                // Rollback is attempted only while the connection is open and the transaction is
                // still pending; the exception is then rethrown unchanged.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacaoAberta)
                        objConexao.Transacao_Rollback();
                }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Writes one reading without any validation; callers run Validar_Leitura first. It uses
        /// the caller's connection, and any transaction on it, and never opens or closes one. The
        /// date loses its time of day, and a blank user ID is stored as NULL.
        /// </summary>
        private static void Inserir_Leitura(string sVeiculo_ID, Leitura_KM leitura, Origem_Leitura origem, string sUsuario_ID, ConexaoSqlClient objConexao)
        {
            var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_KM_Inserir");
            objStoredProcedure.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sVeiculo_ID, false);
            objStoredProcedure.Adicionar_Parametro("@vekm_data", SqlDbType.DateTime, leitura.Data.Date, false);
            objStoredProcedure.Adicionar_Parametro("@vekm_km", SqlDbType.Int, leitura.KM, false);
            objStoredProcedure.Adicionar_Parametro("@vekm_cuse_fkey", SqlDbType.Char, sUsuario_ID.IsNullOrWhiteSpace() ? (object)DBNull.Value : sUsuario_ID, false);
            objStoredProcedure.Adicionar_Parametro("@vekm_origem", SqlDbType.TinyInt, (int)origem, false);
            objConexao.Executar_Stored_Procedure(objStoredProcedure);
        }

        /// <summary>
        /// Carregar runs first, which confirms the vehicle exists and supplies its code and name
        /// for the message. Uso then lists references. Any reference blocks deletion; otherwise the
        /// delete procedure runs. No transaction is opened here.
        /// </summary>
        public static Exception Excluir(string sID, ConexaoSqlClient objConexao = null)
        {
            var bFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                var exCarregar = Carregar(sID, out Veiculo objVeiculo, objConexao);
                if (exCarregar != null) return exCarregar;

                var exUso = Uso(sID, out List<string> listUso, objConexao);
                if (exUso != null) return exUso;

                // Reference entries are joined with ", " into one sentence advising the user to
                // inactivate the vehicle.
                if (listUso.Count > 0)
                {
                    return new MensagemInformativa_Exception("O veículo " + objVeiculo.Codigo + " - " + objVeiculo.Nome + " está em " + string.Join(", ", listUso) + " e não pode ser excluído. Se ele não deve mais ser usado, marque como inativo.");
                }

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_Excluir");
                objStoredProcedure.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sID, false);
                objConexao.Executar_Stored_Procedure(objStoredProcedure);

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Lists the vehicles the collaborator may use on the given day, each with its latest
        /// reading when one exists. A blank collaborator returns an empty list before any
        /// connection is created.
        /// </summary>
        public static Exception Veiculos_Do_Colaborador(string sColaborador_ID, DateTime dtData, out List<Veiculo_Em_Uso> listVeiculos, ConexaoSqlClient objConexao = null)
        {
            listVeiculos = new List<Veiculo_Em_Uso>();
            var bFecharConexao = false;

            try
            {
                // Returning inside the try still runs finally, but nothing is closed, because no
                // connection has been created yet or the caller owns it.
                if (sColaborador_ID.IsNullOrWhiteSpace()) return null;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_Do_Colaborador");
                objStoredProcedure.Adicionar_Parametro("@empl_pkey", SqlDbType.Char, sColaborador_ID.Trim(), false);
                objStoredProcedure.Adicionar_Parametro("@data", SqlDbType.Date, dtData.Date, false);
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                // Reading columns may be NULL when the vehicle has no reading, and they map to
                // null instead of zero or MinValue.
                foreach (DataRow dr in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    listVeiculos.Add(new Veiculo_Em_Uso
                    {
                        ID = dr["veic_pkey"].ToString(),
                        Codigo = dr["veic_code"].ToString(),
                        Nome = dr["veic_desc"].ToString().Trim(),
                        Placa = dr["veic_chapa"].ToString().Trim(),
                        Tipo_Nome = dr["vetip_nome"].ToString().Trim(),
                        Unidade = (Unidade_Medicao)Convert.ToInt32(dr["veic_unidade"]),
                        Ultima_Leitura_Data = dr["vekm_data"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["vekm_data"]),
                        Ultima_Leitura_Valor = dr["vekm_km"] == DBNull.Value ? (int?)null : Convert.ToInt32(dr["vekm_km"])
                    });
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Shortcut for the session user's vehicles on today's date. It needs no try/finally,
        /// because connection handling happens inside Veiculos_Do_Colaborador.
        /// </summary>
        public static Exception Meus_Veiculos(out List<Veiculo_Em_Uso> listVeiculos, ConexaoSqlClient objConexao = null, clsSessao objSessao = null)
        {
            listVeiculos = new List<Veiculo_Em_Uso>();

            var exColaborador = Colaborador_Da_Sessao(objSessao, out string sColaborador_ID);
            if (exColaborador != null) return exColaborador;

            return Veiculos_Do_Colaborador(sColaborador_ID, DateTime.Today, out listVeiculos, objConexao);
        }

        /// <summary>
        /// Returns readings as shaped by Ler_Leitura. A count of zero or less is sent as NULL
        /// instead of a row limit; Lancar_Leitura and Excluir_Leitura_Propria both pass 0.
        /// </summary>
        public static Exception Listar_Leituras(string sVeiculo_ID, int iQuantidade, out List<Leitura_KM> listLeituras, ConexaoSqlClient objConexao = null)
        {
            listLeituras = new List<Leitura_KM>();
            var bFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_KM_Listar");
                objStoredProcedure.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sVeiculo_ID, false);
                objStoredProcedure.Adicionar_Parametro("@quantidade", SqlDbType.Int, iQuantidade <= 0 ? (object)DBNull.Value : iQuantidade, false);
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                foreach (DataRow drLeitura in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    listLeituras.Add(Ler_Leitura(drLeitura));
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Posts a reading for the session user. The user must map to a collaborator with a usage
        /// period on this vehicle covering the reading date. The reading is then checked against
        /// all the vehicle's readings in the vehicle's unit and inserted with the given origin.
        /// Lookups and the insert share one connection but no transaction.
        /// </summary>
        public static Exception Lancar_Leitura(string sVeiculo_ID, Leitura_KM leitura, Origem_Leitura origem, ConexaoSqlClient objConexao = null, clsSessao objSessao = null)
        {
            var bFecharConexao = false;

            try
            {
                objSessao = Sessao_Contexto(objSessao);

                var exColaborador = Colaborador_Da_Sessao(objSessao, out string sColaborador_ID);
                if (exColaborador != null) return exColaborador;

                // The date is checked here because the period lookup below needs it; the remaining
                // reading rules run in Validar_Leitura.
                if (leitura.Data == DateTime.MinValue) return new MensagemInformativa_Exception("Informe a data da leitura.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                var exVeiculos = Veiculos_Do_Colaborador(sColaborador_ID, leitura.Data, out List<Veiculo_Em_Uso> listVeiculos, objConexao);
                if (exVeiculos != null) return exVeiculos;

                // The vehicle must appear among those the collaborator may use on the reading
                // date; IDs are compared as exact strings.
                var objUsado = listVeiculos.FirstOrDefault(v => v.ID == sVeiculo_ID);
                if (objUsado == null) return new MensagemInformativa_Exception(string.Format("Você não tem período de uso deste veículo em {0:dd/MM/yyyy}. Peça a quem administra a frota para incluir o período no histórico de uso.", leitura.Data));

                var exListar = Listar_Leituras(sVeiculo_ID, 0, out List<Leitura_KM> listLeituras, objConexao);
                if (exListar != null) return exListar;

                exListar = Validar_Leitura(leitura, listLeituras, objUsado.Unidade);
                if (exListar != null) return exListar;

                // Colaborador_Da_Sessao has already confirmed the session and its user ID, so
                // objSessao.Usuario is not null here.
                Inserir_Leitura(sVeiculo_ID, leitura, origem, objSessao.Usuario.ID, objConexao);
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Lets the session user delete one reading when three conditions hold: they recorded it,
        /// it is their most recent reading on this vehicle by Registro, and it was recorded today.
        /// For example, if a user recorded readings at 08:00 and 17:00 today, only the 17:00 one
        /// can be deleted.
        /// </summary>
        public static Exception Excluir_Leitura_Propria(string sVeiculo_ID, string sLeitura_ID, ConexaoSqlClient objConexao = null, clsSessao objSessao = null)
        {
            var bFecharConexao = false;

            try
            {
                objSessao = Sessao_Contexto(objSessao);
                var sUsuario_ID = objSessao?.Usuario?.ID ?? string.Empty;
                if (sUsuario_ID.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Não foi possível identificar o usuário da sessão. Entre de novo no sistema.");
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                var exListar = Listar_Leituras(sVeiculo_ID, 0, out List<Leitura_KM> listLeituras, objConexao);
                if (exListar != null) return exListar;

                // IDs are compared ignoring case, since Guid text may differ only in letter case.
                var objLeitura = listLeituras.FirstOrDefault(l => string.Equals(l.ID, sLeitura_ID, StringComparison.OrdinalIgnoreCase));
                if (objLeitura == null) return new MensagemInformativa_Exception("A leitura não foi encontrada. Ela pode ter sido excluída por outro usuário.");

                // The user's latest reading is found by Registro across the full list; ties keep
                // the first one in list order.
                var objLeituraPropria = listLeituras
                    .Where(l => l.Usuario_ID.Trim() == sUsuario_ID.Trim())
                    .OrderByDescending(l => l.Registro)
                    .FirstOrDefault();

                // Any failed condition gives the same message, whether the reading belongs to
                // another user, is not the user's latest, or was recorded on an earlier day.
                if (objLeitura.Usuario_ID.Trim() != sUsuario_ID.Trim()
                    || !ReferenceEquals(objLeitura, objLeituraPropria)
                    || objLeitura.Registro.Date != DateTime.Today)
                {
                    return new MensagemInformativa_Exception("Você só pode excluir a última leitura que lançou, no mesmo dia. Para corrigir outra leitura, peça a quem administra a frota.");
                }

                var objStoredProcedure = new Stored_Procedure("sp_Negocios_Veiculos_KM_Excluir");
                objStoredProcedure.Adicionar_Parametro("@veic_pkey", SqlDbType.Char, sVeiculo_ID, false);
                // The stored ID is parsed as a Guid for the UniqueIdentifier parameter.
                objStoredProcedure.Adicionar_Parametro("@vekm_pkey", SqlDbType.UniqueIdentifier, new Guid(objLeitura.ID), false);
                objConexao.Executar_Stored_Procedure(objStoredProcedure);

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFecharConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Resolves the session, requires a user with an ID, then requires a non-blank trimmed
        /// Funcionario_ID. That value is the collaborator key used by Meus_Veiculos and
        /// Lancar_Leitura. On failure the out value stays an empty string.
        /// </summary>
        private static Exception Colaborador_Da_Sessao(clsSessao objSessao, out string sColaborador_ID)
        {
            sColaborador_ID = string.Empty;

            objSessao = Sessao_Contexto(objSessao);
            if (objSessao?.Usuario == null || objSessao.Usuario.ID.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Não foi possível identificar o usuário da sessão. Entre de novo no sistema.");
            }

            sColaborador_ID = (objSessao.Usuario.Funcionario_ID ?? string.Empty).Trim();
            if (sColaborador_ID == string.Empty)
            {
                return new MensagemInformativa_Exception("O usuário " + objSessao.Usuario.Nome_Login + " não está ligado a um colaborador. Peça para ligar o usuário ao colaborador no cadastro de usuários.");
            }

            return null;
        }
    }
}
