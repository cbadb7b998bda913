/*
 * Runs the supply assessment of a contract term and reads it back. Processar gets the term's
 * period, clients and products from the operations database and sends the same lists to the
 * current base and to each pool company. It writes each base's measures and documents into work
 * rows tagged with the session ID and company name, then consolidates once with an XML list of the
 * bases. Carregar rebuilds the header, items, details and documents, linking the last two to items
 * by cvapi_id. Both return exceptions instead of throwing them, and both close the operations
 * connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CALTARIX;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Apuração do Fornecimento para a vigência do contrato: soma as quantidades de pedidos e de notas
    /// fiscais dos clientes e produtos da vigência. A coleta roda em cada base (a atual e as demais
    /// empresas); cada base devolve a medição do seu pedaço (medidas e documentos, na estrutura do
    /// sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Coletar), que é gravada na sessão do usuário.
    /// A consolidação ocorre uma única vez, no banco de operações.
    /// </summary>
    public static class Contrato_Apuracao_Fornecimento_Rol
    {
        /// <summary>
        /// Filled in order with server, database, user and password, all decrypted from the pool
        /// entry. The 30 seconds here limit opening the connection; command time is raised
        /// separately by Aumentar_Timeout.
        /// </summary>
        private const String cntString_Conexao_Empresa = "Data Source={0};Connection Timeout=30;Initial Catalog={1};User ID={2};Password={3};TrustServerCertificate=True";

        /// <summary>
        /// Kept as a constant because Processar's per-company catch searches exception messages for
        /// this name to tell a missing or outdated collection procedure from other failures.
        /// </summary>
        private const String cntSP_Coletar = "sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Coletar";

        /// <summary>
        /// Processa a base atual e as empresas do pool. A medida de cada empresa é gravada na sessão
        /// atual e a consolidação ocorre uma única vez, ao final. Empresas que não puderam ser lidas
        /// são devolvidas em <paramref name="avisos"/>.
        /// </summary>
        public static Exception Processar(Int32 iVigencia_ID,
                                          String sPerfil,
                                          String sNome_Base_Atual,
                                          List<clsDatabase> empresas_pool,
                                          out Int32 iApuracao_ID,
                                          out List<String> avisos)
        {
            // Both out values are set before any work, so every return path leaves them defined.
            // Int32.MinValue means no apuração was produced.
            iApuracao_ID = Int32.MinValue;
            avisos = new List<String>();

            // One session ID is passed to Preparar, to every work-row insert and to the
            // consolidation procedure, which ties all rows of this run together.
            Int32 iSessao_ID = Convert.ToInt32(GlobalUtil.Sessao.Sessao_Atual.ID);

            ConexaoSqlClient objConexao_Operacoes = null;

            try
            {
                objConexao_Operacoes = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Aumentar_Timeout(objConexao_Operacoes);

                // Expected result: table 0 has the term's Inicio and Fim, table 1 its clients
                // (cust_pkey) and table 2 its products (Codigo).
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Preparar");
                objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, iVigencia_ID, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID, false);
                objConexao_Operacoes.Carregar_Stored_Procedure(objSP);

                DataSet dsVigencia = objSP.Retorno_DataSet;
                // An empty first table stops the run before any base is read. The caller gets an
                // informational exception and iApuracao_ID stays Int32.MinValue.
                if (dsVigencia.Tables[0].Rows.Count == 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Vigência não encontrada.");
                }

                DateTime dInico = Convert.ToDateTime(dsVigencia.Tables[0].Rows[0]["Inicio"]);
                DateTime dFim = Convert.ToDateTime(dsVigencia.Tables[0].Rows[0]["Fim"]);

                // Each value is trimmed and wrapped in order. For example, clients "A " and "B"
                // become <l><i>A</i><i>B</i></l>. These same two strings go to every base.
                String sClientes = Montar_Lista(dsVigencia.Tables[1].Rows.Cast<DataRow>().Select(dr => dr["cust_pkey"].ToString()));
                String sProdutos = Montar_Lista(dsVigencia.Tables[2].Rows.Cast<DataRow>().Select(dr => dr["Codigo"].ToString()));

                // Collects one "e" element per base: the current base first, then the pool
                // companies in pool order.
                XElement xelEmpresas = new XElement("l");
                // A blank name from the caller falls back to the logon database name, which also
                // labels the current base's work rows.
                String sNome_Base = String.IsNullOrWhiteSpace(sNome_Base_Atual) ? GlobalUtil.Logon.SQL_Banco_Dados : sNome_Base_Atual;

                // The current base is collected over the operations connection itself and outside
                // the per-company try. A failure here reaches the outer catch and aborts the whole
                // run.
                DataSet dsAtual = Coletar(objConexao_Operacoes, sClientes, sProdutos, dInico, dFim);
                Gravar_Trabalho(objConexao_Operacoes, iSessao_ID, sNome_Base, dsAtual);

                // Marked as current, read and without a warning, since this line is reached only
                // after its collection and write succeeded.
                xelEmpresas.Add(Empresa_Xml(sNome_Base, GlobalUtil.Logon.SQL_Servidor, GlobalUtil.Logon.SQL_Banco_Dados, true, true, String.Empty));

                // A null pool is treated as empty, so only the current base is processed.
                foreach (clsDatabase objEmpresa in empresas_pool ?? new List<clsDatabase>())
                {
                    String sServidor = GlobalUtil.Logon.Descriptografar(objEmpresa.Servidor, objEmpresa.Servidor);
                    String sBanco = GlobalUtil.Logon.Descriptografar(objEmpresa.BancoDados, objEmpresa.BancoDados);
                    // An empty value means the company was read. The catch replaces it with the
                    // warning text, and the XML element below derives its read flag from it.
                    String sLeitura = String.Empty;

                    ConexaoSqlClient objConexao_Empresa = null;
                    try
                    {
                        objConexao_Empresa = new ConexaoSqlClient(String.Format(cntString_Conexao_Empresa,
                                                                                sServidor,
                                                                                sBanco,
                                                                                GlobalUtil.Logon.Descriptografar(objEmpresa.Usuario, objEmpresa.Usuario),
                                                                                GlobalUtil.Logon.Descriptografar(objEmpresa.Senha, objEmpresa.Senha)));
                        Aumentar_Timeout(objConexao_Empresa);

                        // Collection runs on the company's own connection. The write on the next
                        // line goes through the operations connection, so every base's work rows
                        // end up in the operations database.
                        DataSet dsEmpresa = Coletar(objConexao_Empresa, sClientes, sProdutos, dInico, dFim);

                        // A failure while writing is caught by the same catch as a collection
                        // failure. It therefore becomes a warning for this company instead of
                        // stopping the run.
                        Gravar_Trabalho(objConexao_Operacoes, iSessao_ID, objEmpresa.Nome, dsEmpresa);
                    }
                    catch (Exception eEmpresa)
                    {
                        //Uma empresa fora do ar ou sem o procedimento atualizado não derruba o processamento:
                        //fica registrada como aviso.
                        if (eEmpresa.Message.IndexOf(cntSP_Coletar, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            sLeitura = "a empresa ainda não recebeu a atualização da apuração de contratos";
                        }
                        else
                        {
                            sLeitura = eEmpresa.Message;
                        }
                        avisos.Add(objEmpresa.Nome + ": " + sLeitura);
                    }
                    finally
                    {
                        // The company connection is closed before the next company is processed,
                        // whether or not its reading succeeded.
                        if (objConexao_Empresa is not null && objConexao_Empresa.Estado_Conexao == ConnectionState.Open)
                        {
                            objConexao_Empresa.Fechar();
                        }
                    }

                    // The read flag comes from the warning text. For example, a timeout message
                    // yields l="0" and v set to that message, while an empty text yields l="1".
                    xelEmpresas.Add(Empresa_Xml(objEmpresa.Nome, sServidor, sBanco, false, sLeitura == String.Empty, sLeitura));
                }

                // Runs only once, after every base has written its work rows, and returns the new
                // apuração key through the return parameter.
                objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Processar");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, iVigencia_ID, false);
                objSP.Adicionar_Parametro("@perfil", SqlDbType.VarChar, sPerfil, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID, false);
                // The list is sent on one line, for example <l><e n="X" s="srv" b="db" a="1" l="1"
                // v=""/>…</l>, with one element per base.
                objSP.Adicionar_Parametro("@empresas", SqlDbType.NVarChar, xelEmpresas.ToString(SaveOptions.DisableFormatting), false);
                objConexao_Operacoes.Executar_Stored_Procedure(objSP);

                // The procedure's return value becomes the apuração ID. A null return tells the
                // caller the run succeeded.
                iApuracao_ID = Convert.ToInt32(objSP.Retorno_Valor);
                return null;
            }
            catch (Exception ex)
            {
                // Any failure, including one in Preparar or in the current base, is handed back as
                // the return value. avisos may still hold warnings collected before it happened.
                return ex;
            }
            finally
            {
                // Also runs after the early "not found" return, so the operations connection is
                // closed on every path.
                if (objConexao_Operacoes is not null && objConexao_Operacoes.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao_Operacoes.Fechar();
                }
            }
        }

        /// <summary>
        /// Finds the first pool entry whose decrypted database name equals the logon database,
        /// ignoring case, and returns that entry's Nome. For example, logon "VENDAS" and an entry
        /// decrypting to "vendas" named "X" give "X". With no match, or a null pool, it returns the
        /// logon database name itself.
        /// </summary>
        public static String Nome_Base_Atual(List<clsDatabase> pool = null)
        {
            String sBanco = GlobalUtil.Logon.SQL_Banco_Dados;

            clsDatabase objDatabase = (pool ?? new List<clsDatabase>()).FirstOrDefault(db => String.Equals(GlobalUtil.Logon.Descriptografar(db.BancoDados, db.BancoDados), sBanco, StringComparison.OrdinalIgnoreCase));

            return objDatabase is null ? sBanco : objDatabase.Nome;
        }

        /// <summary>
        /// Only timeouts from 1 to 599 seconds are raised. For example, 30 becomes 600, while 0 and
        /// 900 are left as they are.
        /// </summary>
        private static void Aumentar_Timeout(ConexaoSqlClient objConexao)
        {
            //A coleta percorre todos os clientes da vigência em cada base: garante ao menos 600 segundos por comando.
            if (objConexao.CommandTimeout > 0 && objConexao.CommandTimeout < 600)
            {
                objConexao.CommandTimeout = 600;
            }
        }

        /// <summary>Elementos na ordem em que vieram ("l" = "list" e "i" = "item").</summary>
        private static String Montar_Lista(IEnumerable<String> valores) =>
            new XElement("l", valores.Select(v => new XElement("i", v.Trim()))).ToString(SaveOptions.DisableFormatting);

        /// <summary>"n" = nome; "s" = servidor; "b" = banco (SQL_Banco_Dados); "a" = base atual; "l" = lida; "v" = aviso.</summary>
        private static XElement Empresa_Xml(String sNome, String sServidor, String sBanco, Boolean bBase_Atual, Boolean bLida, String sAviso) =>
            new XElement("e",
                         new XAttribute("n", sNome ?? String.Empty),
                         new XAttribute("s", sServidor ?? String.Empty),
                         new XAttribute("b", sBanco ?? String.Empty),
                         new XAttribute("a", bBase_Atual ? "1" : "0"),
                         new XAttribute("l", bLida ? "1" : "0"),
                         new XAttribute("v", sAviso ?? String.Empty));

        /// <summary>
        /// Sends the client and product lists and the period to the given connection and returns
        /// the whole DataSet. Table 0 holds the measures and table 1 the documents, which is the
        /// layout Gravar_Trabalho reads.
        /// </summary>
        private static DataSet Coletar(ConexaoSqlClient objConexao, String sClientes, String sProdutos, DateTime dInicio, DateTime dFim)
        {
            Stored_Procedure objSP = new Stored_Procedure(cntSP_Coletar);
            objSP.Adicionar_Parametro("@clientes", SqlDbType.NVarChar, sClientes, false);
            objSP.Adicionar_Parametro("@produtos", SqlDbType.NVarChar, sProdutos, false);
            objSP.Adicionar_Parametro("@ini", SqlDbType.DateTime, dInicio, false);
            objSP.Adicionar_Parametro("@fim", SqlDbType.DateTime, dFim, false);
            objConexao.Carregar_Stored_Procedure(objSP);

            //Uma base com a versão anterior do procedimento devolve só os itens. A exceção cai no aviso da empresa.
            if (objSP.Retorno_DataSet.Tables.Count < 2)
            {
                // The message starts with the procedure name, so Processar's catch maps it to the
                // fixed "not updated" warning.
                throw new Exception("sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Coletar desatualizada: não devolve os documentos.");
            }

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Writes the measures first and the documents second. Each is skipped when its table has
        /// no rows, and both are labelled with the given company name.
        /// </summary>
        private static void Gravar_Trabalho(ConexaoSqlClient objConexao, Int32 iSessao_ID, String sEmpresa, DataSet dsColeta)
        {
            Gravar_Trabalho_Medidas(objConexao, iSessao_ID, sEmpresa, dsColeta.Tables[0]);
            Gravar_Trabalho_Documentos(objConexao, iSessao_ID, sEmpresa, dsColeta.Tables[1]);
        }

        private static void Gravar_Trabalho_Documentos(ConexaoSqlClient objConexao, Int32 iSessao_ID, String sEmpresa, DataTable dtDocumentos)
        {
            // With no documents, no insert procedure is called for this company.
            if (dtDocumentos.Rows.Count == 0)
            {
                return;
            }

            // Formats with the invariant culture, so 1234,5 under pt-BR is written as "1234.5". A
            // DBNull value throws here.
            Func<Object, String> Numero = v => Convert.ToDecimal(v).ToString(CultureInfo.InvariantCulture);

            // One "r" element per row. Emission is written as a fixed pattern with milliseconds,
            // independent of culture.
            XElement xelLinhas = new XElement("l", dtDocumentos.Rows.Cast<DataRow>().Select(dr => new XElement("r",
                                                    new XAttribute("c", dr["Codigo"].ToString()),
                                                    new XAttribute("k", dr["cust_pkey"].ToString()),
                                                    new XAttribute("fc", dr["Filial_CNPJ"].ToString()),
                                                    new XAttribute("t", dr["Tipo"].ToString()),
                                                    new XAttribute("n", dr["Numero"].ToString()),
                                                    new XAttribute("s", dr["Serie"].ToString()),
                                                    new XAttribute("e", Convert.ToDateTime(dr["Emissao"]).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)),
                                                    new XAttribute("q", Numero(dr["Qtde"])),
                                                    new XAttribute("vu", Numero(dr["Valor_Unitario"])),
                                                    new XAttribute("vt", Numero(dr["Valor_Total"])))));

            // Document work rows are keyed by session and company, like the measures.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Trabalho_Documento_Inserir");
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID, false);
            objSP.Adicionar_Parametro("@empresa", SqlDbType.VarChar, sEmpresa, false);
            objSP.Adicionar_Parametro("@linhas", SqlDbType.NVarChar, xelLinhas.ToString(SaveOptions.DisableFormatting), false);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        private static void Gravar_Trabalho_Medidas(ConexaoSqlClient objConexao, Int32 iSessao_ID, String sEmpresa, DataTable dtColeta)
        {
            // With no measure rows, no insert procedure is called for this company.
            if (dtColeta.Rows.Count == 0)
            {
                return;
            }

            Func<Object, String> Numero = v => Convert.ToDecimal(v).ToString(CultureInfo.InvariantCulture);

            // One "r" element per row, with the branch's CNPJ, trade name, city and UF, plus the
            // ordered, invoiced and the two returned quantities.
            XElement xelLinhas = new XElement("l", dtColeta.Rows.Cast<DataRow>().Select(dr => new XElement("r",
                                                    new XAttribute("c", dr["Codigo"].ToString()),
                                                    new XAttribute("k", dr["cust_pkey"].ToString()),
                                                    new XAttribute("fc", dr["Filial_CNPJ"].ToString()),
                                                    new XAttribute("ff", dr["Filial_Fantasia"].ToString()),
                                                    new XAttribute("fci", dr["Filial_Cidade"].ToString()),
                                                    new XAttribute("fu", dr["Filial_UF"].ToString()),
                                                    new XAttribute("qp", Numero(dr["Pedida"])),
                                                    new XAttribute("qf", Numero(dr["Faturada"])),
                                                    new XAttribute("dp", Numero(dr["Devolvida_Propria"])),
                                                    new XAttribute("dt", Numero(dr["Devolvida_Terceiro"])))));

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Trabalho_Inserir");
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID, false);
            objSP.Adicionar_Parametro("@empresa", SqlDbType.VarChar, sEmpresa, false);
            objSP.Adicionar_Parametro("@linhas", SqlDbType.NVarChar, xelLinhas.ToString(SaveOptions.DisableFormatting), false);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Carrega a aba a partir da última apuração do perfil, se houver.
        /// </summary>
        public static Exception Carregar(Int32 iVigencia_ID,
                                         String sPerfil,
                                         Int32 iGrupo_ID,
                                         String sCliente_ID,
                                         String sFilial_CNPJ,
                                         out Contrato_Apuracao_Cabecalho cabecalho,
                                         out Contrato_Apuracao_Fornecimento_Rol_Resultado resultado,
                                         out DataTable clientes,
                                         out DataTable filiais)
        {
            // resultado is created empty at once, so callers get a non-null object even when an
            // exception is returned.
            cabecalho = null;
            resultado = new Contrato_Apuracao_Fornecimento_Rol_Resultado();
            clientes = null;
            filiais = null;

            ConexaoSqlClient objConexao_Operacoes = null;

            try
            {
                objConexao_Operacoes = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Carregar");
                objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, iVigencia_ID, false);
                objSP.Adicionar_Parametro("@perfil", SqlDbType.VarChar, sPerfil, false);
                // Int32.MinValue means "no group" and is sent as NULL. A blank client or branch
                // CNPJ is sent as NULL too, leaving that filter open.
                objSP.Adicionar_Parametro("@cvgcs_id", SqlDbType.Int, iGrupo_ID == Int32.MinValue ? (Object)DBNull.Value : iGrupo_ID, false);
                objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, !String.IsNullOrWhiteSpace(sCliente_ID) ? (Object)sCliente_ID : DBNull.Value, false);
                objSP.Adicionar_Parametro("@filial_cnpj", SqlDbType.VarChar, !String.IsNullOrWhiteSpace(sFilial_CNPJ) ? (Object)sFilial_CNPJ : DBNull.Value, false);
                objConexao_Operacoes.Carregar_Stored_Procedure(objSP);

                // Tables used: 0 header, 1 items, 2 clients, 3 bases read, 4 branches, 5 details,
                // 6 documents.
                DataSet dsRetorno = objSP.Retorno_DataSet;

                // Without a header row cabecalho stays null, but items, details, documents,
                // clients and branches are still loaded from their tables.
                if (dsRetorno.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsRetorno.Tables[0].Rows[0];

                    cabecalho = new Contrato_Apuracao_Cabecalho
                    {
                        ID = Convert.ToInt32(dr["cvapu_id"]),
                        Periodo_Inicio = Convert.ToDateTime(dr["cvapu_periodo_inicio"]),
                        Periodo_Fim = Convert.ToDateTime(dr["cvapu_periodo_fim"]),
                        Processamento_Data = Convert.ToDateTime(dr["cvapu_processamento_data"]),
                        Processamento_Usuario = dr["Usuario"].ToString()
                    };

                    foreach (DataRow row in dsRetorno.Tables[3].Rows)
                    {
                        cabecalho.Empresas.Add(new Contrato_Apuracao_Empresa_Lida
                        {
                            Nome = row["cvape_nome"].ToString(),
                            Servidor = row["cvape_servidor"].ToString(),
                            Banco = row["cvape_banco"].ToString(),
                            Base_Atual = Convert.ToBoolean(row["cvape_base_atual"]),
                            Lida = Convert.ToBoolean(row["cvape_lida"]),
                            Aviso = row["cvape_aviso"].ToString()
                        });
                    }
                }

                // Maps cvapi_id to the loaded item so details and documents can find their parent.
                // A repeated ID keeps the last item.
                Dictionary<Int32, Contrato_Apuracao_Fornecimento_Rol_Item> dicItens = new();
                foreach (DataRow dr in dsRetorno.Tables[1].Rows)
                {
                    Contrato_Apuracao_Fornecimento_Rol_Item item = new();
                    item.Carregar(dr);
                    resultado.Itens.Add(item);
                    dicItens[Convert.ToInt32(dr["cvapi_id"])] = item;
                }

                //Dependentes de um item pertencente à carga: quando o filtro o exclui, o dependente também cai.
                foreach (DataRow dr in dsRetorno.Tables[5].Rows)
                {
                    if(dicItens.TryGetValue(Convert.ToInt32(dr["cvapi_id"]), out Contrato_Apuracao_Fornecimento_Rol_Item item))
                    {
                        Contrato_Apuracao_Fornecimento_Rol_Detalhe det = new();
                        det.Carregar(item, dr);
                        resultado.Detalhes.Add(det);
                    }
                }

                // Documents are matched the same way, and rows whose cvapi_id has no loaded item
                // are skipped. Each kept document copies its product columns from that item.
                foreach (DataRow dr in dsRetorno.Tables[6].Rows)
                {
                    if(dicItens.TryGetValue(Convert.ToInt32(dr["cvapi_id"]), out Contrato_Apuracao_Fornecimento_Rol_Item item))
                    {
                        Contrato_Apuracao_Fornecimento_Rol_Documento doc = new();
                        doc.Carregar(item, dr);
                        resultado.Documentos.Add(doc);
                    }
                }

                // The client and branch tables are handed back as they are, with no conversion.
                clientes = dsRetorno.Tables[2];
                filiais = dsRetorno.Tables[4];

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao_Operacoes is not null && objConexao_Operacoes.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao_Operacoes.Fechar();
                }
            }
        }
    }
}
