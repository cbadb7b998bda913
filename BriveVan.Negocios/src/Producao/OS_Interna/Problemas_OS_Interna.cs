/*
 * Manages the known problems for OS Interna and their use on an OS: grid data, loading one problem
 * with its type and equipment options, validation, saving, deletion, listing which problems apply
 * to a type and equipment, and recording the chosen problem on an OS. Every database method takes
 * an optional connection. When none is given it opens its own and closes it in finally, so callers
 * can chain several calls on one connection. Expected failures come back as a returned
 * MensagemInformativa_Exception, with null meaning success, while other exceptions are rethrown.
 * int.MinValue marks an absent numeric ID and is sent to the stored procedures as NULL.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using static BriveVan.Global.GlobalUtil;

namespace BriveVan.Negocios.Producao.OS_Interna
{
    public static class Problemas_OS_Interna
    {
        /// <summary>
        /// Maximum length of the trimmed description; Validar measures after Trim, so leading and
        /// trailing spaces don't count.
        /// </summary>
        public const int cntTamanho_Descricao = 60;

        public class Problema
        {
            public int ID { get; set; } = int.MinValue;
            public string Descricao { get; set; } = string.Empty;
            public bool Exige_Descricao { get; set; }
            public bool Inativo { get; set; }
            public bool Todos_Tipos { get; set; } = true;
            public bool Todos_Equipamentos { get; set; } = true;
            public int Qtd_OS { get; set; }
            public BindingList<Opcao_Tipo> Tipos { get; } = new BindingList<Opcao_Tipo>();
            public BindingList<Opcao_Equipamento> Equipamentos { get; } = new BindingList<Opcao_Equipamento>();
        }

        /// <summary>
        /// One row of the type grid; Salvar sends the trimmed GridCol_ID of each row whose
        /// GridCol_Vinculado is true.
        /// </summary>
        public class Opcao_Tipo
        {
            public bool GridCol_Vinculado { get; set; }
            public string GridCol_ID { get; set; } = string.Empty;
            public string GridCol_Codigo { get; set; } = string.Empty;
            public string GridCol_Nome { get; set; } = string.Empty;
        }

        /// <summary>
        /// One row of the equipment grid; Centro and Inativo are filled by Carregar for display,
        /// and only GridCol_ID and GridCol_Vinculado reach Salvar.
        /// </summary>
        public class Opcao_Equipamento
        {
            public bool GridCol_Vinculado { get; set; }
            public string GridCol_ID { get; set; } = string.Empty;
            public string GridCol_Codigo { get; set; } = string.Empty;
            public string GridCol_Nome { get; set; } = string.Empty;
            public string GridCol_Centro { get; set; } = string.Empty;
            public bool GridCol_Inativo { get; set; }
        }

        /// <summary>
        /// Fills dados with the first table of the grid procedure; dados stays null if the call
        /// throws.
        /// </summary>
        public static Exception Atualizar_Grid(out DataTable dados,
                                               ConexaoSqlClient objConexao = null)
        {
            dados = null;
            bool bFechar_Conexao = false;

            try
            {
                // Only a connection opened here is closed in finally; a connection passed by the
                // caller stays open for its next calls.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var stp = new Stored_Procedure("sp_Negocios_Problemas_OS_Interna_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(stp);
                dados = stp.Retorno_DataSet.Tables[0];
                // Success is always signalled by null; this method has no informative-message
                // path.
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        public static Exception Carregar(int iProblema_ID,
                                         out Problema problema,
                                         ConexaoSqlClient objConexao = null)
        {
            problema = null;
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var stp = new Stored_Procedure("sp_Negocios_Problemas_OS_Interna_Carregar");
                // int.MinValue asks for a blank record: the procedure gets NULL, the header table
                // is skipped below, and only the option lists are read.
                stp.Adicionar_Parametro("@osip_id", SqlDbType.Int, (iProblema_ID == int.MinValue) ? DBNull.Value : (object)iProblema_ID, false);
                objConexao.Carregar_Stored_Procedure(stp);
                var aTabelas = stp.Retorno_DataSet.Tables;
                var oProblema = new Problema();
                // Cabeçalho
                if (iProblema_ID != int.MinValue)
                {
                    // The procedure must return header, types and equipment as tables 0, 1 and 2.
                    // An empty header is reported as a message rather than thrown, and problema
                    // stays null.
                    if (aTabelas[0].Rows.Count == 0)
                    {
                        return new MensagemInformativa_Exception("O problema conhecido não foi encontrado. Ele pode ter sido excluído por outro usuário.");
                    }
                    DataRow oLinha_BD = aTabelas[0].Rows[0];
                    oProblema.ID = Convert.ToInt32(oLinha_BD["osip_id"]);
                    oProblema.Descricao = oLinha_BD["osip_descricao"].ToString().Trim();
                    oProblema.Exige_Descricao = Convert.ToBoolean(oLinha_BD["osip_exige_descricao"]);
                    oProblema.Inativo = Convert.ToBoolean(oLinha_BD["osip_inativo"]);
                    oProblema.Todos_Tipos = Convert.ToBoolean(oLinha_BD["osip_todos_tipos"]);
                    oProblema.Todos_Equipamentos = Convert.ToBoolean(oLinha_BD["osip_todos_equipamentos"]);
                    oProblema.Qtd_OS = Convert.ToInt32(oLinha_BD["qtd_os"]);
                }
                // Tipos disponíveis com a marca do que está vinculado
                foreach (DataRow oLinha_BD in aTabelas[1].Rows)
                {
                    // Only the description is trimmed here; tosi_pkey and tosi_code are kept as
                    // returned.
                    oProblema.Tipos.Add(new Opcao_Tipo
                    {
                        GridCol_Vinculado = Convert.ToBoolean(oLinha_BD["vinculado"]),
                        GridCol_ID = oLinha_BD["tosi_pkey"].ToString(),
                        GridCol_Codigo = oLinha_BD["tosi_code"].ToString(),
                        GridCol_Nome = oLinha_BD["tosi_desc"].ToString().Trim()
                    });
                }
                // Equipamentos disponíveis com a marca do que está vinculado
                foreach (DataRow oLinha_BD in aTabelas[2].Rows)
                {
                    // Code, name and center are trimmed, but the key is kept as returned and only
                    // trimmed when Salvar joins the linked IDs.
                    oProblema.Equipamentos.Add(new Opcao_Equipamento
                    {
                        GridCol_Vinculado = Convert.ToBoolean(oLinha_BD["vinculado"]),
                        GridCol_ID = oLinha_BD["ouqu_pkey"].ToString(),
                        GridCol_Codigo = oLinha_BD["ouqu_code"].ToString().Trim(),
                        GridCol_Nome = oLinha_BD["ouqu_desc"].ToString().Trim(),
                        GridCol_Centro = oLinha_BD["centr_nome"].ToString().Trim(),
                        GridCol_Inativo = Convert.ToBoolean(oLinha_BD["ouqu_inativo"])
                    });
                }
                // problema is assigned only after all rows are read, so an exception midway leaves
                // it null.
                problema = oProblema;
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the in-memory checks first and returns on the first failure, touching the database
        /// only for the duplicate check. Example: a description 65 characters long after Trim
        /// returns 'A descrição tem 65 caracteres. Reduza para até 60.' before any connection is
        /// opened.
        /// </summary>
        public static Exception Validar(Problema problema,
                                        ConexaoSqlClient objConexao = null)
        {
            // Descrição obrigatória, conferida no C# com a mensagem amigável
            if (problema.Descricao.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Informe a descrição do problema conhecido.");
            }
            // Confere o tamanho no C# para mensagem formatada
            if (problema.Descricao.Trim().Length > cntTamanho_Descricao)
            {
                return new MensagemInformativa_Exception(string.Format("A descrição tem {0} caracteres. Reduza para até {1}.", problema.Descricao.Trim().Length, cntTamanho_Descricao));
            }
            // Ao menos um tipo e um equipamento quando a lista não é "Todos"
            if (!problema.Todos_Tipos)
            {
                if (!problema.Tipos.Any(t => t.GridCol_Vinculado))
                {
                    return new MensagemInformativa_Exception("Nenhum tipo de OS Interna foi marcado. Marque ao menos um tipo ou escolha Todos os tipos.");
                }
            }
            if (!problema.Todos_Equipamentos)
            {
                if (!problema.Equipamentos.Any(e => e.GridCol_Vinculado))
                {
                    return new MensagemInformativa_Exception("Nenhum equipamento foi marcado. Marque ao menos um equipamento ou escolha Todos os equipamentos.");
                }
            }
            // When called from Salvar the connection is already set, so this flag stays false and
            // the shared connection is not closed here.
            bool bFechar_Conexao = false;

            try
            {
                // Inicia a conexão com o banco de dados, caso já não tenha sido iniciada
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var stp = new Stored_Procedure("sp_Negocios_Problemas_OS_Interna_Descricao_Em_Uso");
                stp.Adicionar_Parametro("@osip_descricao", SqlDbType.VarChar, problema.Descricao.Trim(), false);
                // Sending the problem's own ID leaves it out of the search, so re-saving an
                // unchanged description is not a duplicate; a new problem sends NULL and is
                // compared with all.
                stp.Adicionar_Parametro("@osip_id_ignorar", SqlDbType.Int, (problema.ID == int.MinValue) ? DBNull.Value : (object)problema.ID, false);
                objConexao.Carregar_Stored_Procedure(stp);
                // Se a descrição já existe em outro problema conhecido, avisa.
                if (stp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Only the first clashing row is reported, with its stored description
                    // trimmed.
                    return new MensagemInformativa_Exception("Já existe o problema conhecido " + stp.Retorno_DataSet.Tables[0].Rows[0]["osip_descricao"].ToString().Trim() + ". Use outra descrição.");
                }
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Validates and saves on one connection, then writes back the key and the trimmed
        /// description, so a new problem leaves with its assigned ID. If validation fails nothing
        /// is written and the error is returned.
        /// </summary>
        public static Exception Salvar(Problema problema,
                                       ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                // Validar gets this connection instead of opening a second one.
                var erro = Validar(problema, objConexao);
                if (erro != null)
                {
                    return erro;
                }
                // Linked IDs go as one comma-separated string, empty when the all flag is set.
                // Example: marked rows with IDs ' 7 ' and '9' give '7,9'.
                string sTipos = problema.Todos_Tipos ? string.Empty : string.Join(",", problema.Tipos.Where(t => t.GridCol_Vinculado).Select(t => t.GridCol_ID.Trim()));
                string sEquipamentos = problema.Todos_Equipamentos ? string.Empty : string.Join(",", problema.Equipamentos.Where(e => e.GridCol_Vinculado).Select(e => e.GridCol_ID.Trim()));
                var stp = new Stored_Procedure("sp_Negocios_Problemas_OS_Interna_Salvar");
                stp.Adicionar_Parametro("@osip_id", SqlDbType.Int, (problema.ID == int.MinValue) ? DBNull.Value : (object)problema.ID, false);
                stp.Adicionar_Parametro("@osip_descricao", SqlDbType.VarChar, problema.Descricao.Trim(), false);
                stp.Adicionar_Parametro("@osip_exige_descricao", SqlDbType.Bit, problema.Exige_Descricao, false);
                stp.Adicionar_Parametro("@osip_inativo", SqlDbType.Bit, problema.Inativo, false);
                stp.Adicionar_Parametro("@osip_todos_tipos", SqlDbType.Bit, problema.Todos_Tipos, false);
                stp.Adicionar_Parametro("@osip_todos_equipamentos", SqlDbType.Bit, problema.Todos_Equipamentos, false);
                stp.Adicionar_Parametro("@tipos", SqlDbType.VarChar, sTipos, false);
                stp.Adicionar_Parametro("@equipamentos", SqlDbType.VarChar, sEquipamentos, false);
                objConexao.Carregar_Stored_Procedure(stp);
                // The key is read from the first row of the first table; for a new problem this
                // replaces int.MinValue.
                problema.ID = Convert.ToInt32(stp.Retorno_DataSet.Tables[0].Rows[0]["osip_id"]);
                problema.Descricao = problema.Descricao.Trim();
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the problem on the same connection to read its current usage count, and deletes
        /// only when no OS uses it. A not-found message from Carregar is passed through unchanged.
        /// </summary>
        public static Exception Excluir(int iProblema_ID,
                                        ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var erro = Carregar(iProblema_ID, out Problema oProblema, objConexao);
                if (erro != null)
                {
                    return erro;
                }
                // Não exclui se já virou apontamento nas OS Internas
                if (oProblema.Qtd_OS > 0)
                {
                    // Example: a problem used by 4 OS gets a message with its description and the
                    // count 4, suggesting marking it as Inativo instead.
                    return new MensagemInformativa_Exception(string.Format("O problema conhecido {0} está em {1} OS Interna e não pode ser excluído. Para não oferecê-lo mais, marque como inativo.", oProblema.Descricao, oProblema.Qtd_OS));
                }
                var stp = new Stored_Procedure("sp_Negocios_Problemas_OS_Interna_Excluir");
                stp.Adicionar_Parametro("@osip_id", SqlDbType.Int, iProblema_ID, false);
                objConexao.Executar_Stored_Procedure(stp);
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Lists known problems for a type, equipment and OS; Validar_Na_OS reads the osip_id,
        /// disponivel and atual columns of the returned table.
        /// </summary>
        public static Exception Pegar_Disponiveis(string sTipo_ID,
                                                  string sEquipamento_ID,
                                                  int iOS_ID,
                                                  out DataTable dados,
                                                  ConexaoSqlClient objConexao = null)
        {
            dados = null;
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var stp = new Stored_Procedure("sp_Negocios_Problemas_OS_Interna_Disponiveis");
                // Type and equipment keys go as Char; null, empty or whitespace keys become NULL,
                // and an OS ID of int.MinValue becomes NULL too.
                stp.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, (sTipo_ID.IsNullOrWhiteSpace()) ? DBNull.Value : (object)sTipo_ID, false);
                stp.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, (sEquipamento_ID.IsNullOrWhiteSpace()) ? DBNull.Value : (object)sEquipamento_ID, false);
                stp.Adicionar_Parametro("@osin_id", SqlDbType.Int, (iOS_ID == int.MinValue) ? DBNull.Value : (object)iOS_ID, false);
                objConexao.Carregar_Stored_Procedure(stp);
                dados = stp.Retorno_DataSet.Tables[0];
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Checks the problem chosen for an OS against the list from Pegar_Disponiveis. The
        /// caller's connection, possibly null, is passed through, so that method decides whether to
        /// open and close one.
        /// </summary>
        public static Exception Validar_Na_OS(string sTipo_ID,
                                              string sEquipamento_ID,
                                              int iOS_ID,
                                              int iProblema_ID,
                                              bool bOS_Ja_Encerrada,
                                              ConexaoSqlClient objConexao = null)
        {
            var erro = Pegar_Disponiveis(sTipo_ID, sEquipamento_ID, iOS_ID, out DataTable oDisponiveis, objConexao);
            if (erro != null)
            {
                return erro;
            }
            // Only rows with disponivel true are counted; a row marked only atual does not add to
            // this count.
            int iQtd_Disponiveis = oDisponiveis.Rows.Cast<DataRow>().Count(r => Convert.ToBoolean(r["disponivel"]));
            // OS sem problema conhecido escolhido
            if (iProblema_ID == int.MinValue)
            {
                // An OS with no problem is accepted when none is available or when the OS is
                // already closed. Example: 2 available and an open OS return the 'Há 2
                // problema(s)' message.
                if ((iQtd_Disponiveis > 0) && (!bOS_Ja_Encerrada))
                {
                    return new MensagemInformativa_Exception(string.Format("Há {0} problema(s) conhecido(s) para o tipo e o equipamento desta OS. Escolha o problema conhecido.", iQtd_Disponiveis));
                }
                return null;
            }
            // OS com problema conhecido escolhido: ele tem de valer para o tipo e o equipamento dela
            var oEscolhido = oDisponiveis.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["osip_id"]) == iProblema_ID);
            // The chosen problem passes when its row exists and is disponivel or atual; a missing
            // row, or one with both flags false, is rejected.
            if ((oEscolhido == null) || ((!Convert.ToBoolean(oEscolhido["disponivel"])) && (!Convert.ToBoolean(oEscolhido["atual"]))))
            {
                return new MensagemInformativa_Exception("O problema conhecido escolhido não vale para o tipo e o equipamento desta OS. Escolha outro problema.");
            }
            return null;
        }

        /// <summary>
        /// Stores the problem on the OS through one procedure call whose result is not read;
        /// int.MinValue sends NULL as the problem. It does not run Validar_Na_OS itself.
        /// </summary>
        public static Exception Gravar_Na_OS(int iOS_ID,
                                             int iProblema_ID,
                                             ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var stp = new Stored_Procedure("sp_Negocios_Problemas_OS_Interna_Gravar_Na_OS");
                stp.Adicionar_Parametro("@osin_id", SqlDbType.Int, iOS_ID, false);
                stp.Adicionar_Parametro("@osip_id", SqlDbType.Int, (iProblema_ID == int.MinValue) ? DBNull.Value : (object)iProblema_ID, false);
                objConexao.Executar_Stored_Procedure(stp);
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }
    }
}
