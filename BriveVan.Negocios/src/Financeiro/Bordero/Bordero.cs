/*
 * Builds and manages a payment borderô (Borderô de Pagamento). Carregar_Titulos loads candidate
 * titles through a stored procedure, and Gerar then saves a header and one linked row for each
 * title with a released value above zero, all in one transaction. Carregar reloads a saved borderô
 * and its linked titles, filtered by approval. Aprovar_Titulos checks the marked titles against
 * requests already sent to the bank, then updates those rows and the header's validation data in
 * one transaction. The methods share ID, Itens and Gerado, so Carregar_Titulos must run before
 * Gerar, and Carregar before Aprovar_Titulos. The load and save methods return an Exception, or
 * null on success, instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Bordero : ClasseBaseConexao
    {
        public enum eFiltro_Titulos { Nao_Aprovados, Aprovados, Todos }
        public string ID { get; private set; } = string.Empty;
        public string Numero { get; private set; } = string.Empty;
        public System.DateTime Emissao { get; private set; } = System.DateTime.MinValue;
        public System.DateTime? Data_Validacao { get; private set; } = null;
        public string Usuario_Validacao_Nome { get; private set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Each load assigns a new list rather than clearing this one, and Gerar replaces it with
        /// only the titles it saved.
        /// </summary>
        public List<Bordero_Titulo> Itens { get; private set; } = new List<Bordero_Titulo>();
        /// <summary>
        /// Quantidade de títulos com valor liberado maior que zero.
        /// </summary>
        public int Quantidade_Titulos_Liberados
        {
            get
            {
                // Counts the titles that Gerar would save, since Gerar skips titles with a
                // released value of zero.
                return Itens.Count(x => x.GridCol_Valor_Liberado > 0);
            }
        }
        /// <summary>
        /// Títulos com valor liberado que estão em conflito.
        /// </summary>
        public List<Bordero_Titulo> Itens_Em_Conflito
        {
            get
            {
                // Builds a new list on every read, so changes made to the result do not reach
                // Itens.
                return Itens.Where(x => x.GridCol_Valor_Liberado > 0 && x.GridCol_Em_Conflito).ToList();
            }
        }
        /// <summary>
        /// Carregar_Titulos sets this to false. It becomes true after Gerar commits or after
        /// Carregar finds the header, and while true it makes Gerar refuse to save a second header.
        /// </summary>
        public bool Gerado { get; private set; }

        public Bordero(clsSessao objSessao) : base(objSessao)
        {
        }
        public Bordero(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Bordero(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public Exception? Carregar_Titulos(List<string> listTitulos_Pkey)
        {
            try
            {
                // State is reset before any check, so a null or empty key list leaves Itens empty
                // and Gerado false.
                Itens = new List<Bordero_Titulo>();
                Gerado = false;
                //
                if (listTitulos_Pkey == null || listTitulos_Pkey.Count == 0)
                {
                    return new MensagemInformativa_Exception("Não existe nenhum título marcado para geração de borderô.");
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Bordero_Carregar_Titulos_Selecionados");
                // All keys travel as one comma-joined VarChar, for example ["10","25"] becomes
                // "10,25".
                objSP.Adicionar_Parametro("@topa_pkey_in", SqlDbType.VarChar, string.Join(",", listTitulos_Pkey), false);
                myConexao.Carregar_Stored_Procedure(objSP);
                //
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Bordero_Titulo objItem = new Bordero_Titulo();
                    objItem.Carregar_Candidato(dr);
                    Itens.Add(objItem);
                }
                //
                if (Itens.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum dos títulos selecionados foi localizado.");
                }
                //
                foreach (Bordero_Titulo objItem in Itens)
                {
                    // One title with a net value of zero or less rejects the whole selection, for
                    // example a fully paid title with 0. Itens still holds the rows already
                    // loaded.
                    if (objItem.GridCol_Valor_Liquido <= decimal.Zero)
                    {
                        return new MensagemInformativa_Exception("Somente títulos em aberto (Valor Líquido > 0) podem ser incluídos em Borderô de Pagamento.");
                    }
                }
                //
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception? Gerar()
        {
            try
            {
                // Stops the same object from inserting a second header after a successful
                // generation.
                if (Gerado)
                {
                    return new MensagemInformativa_Exception("O Borderô de Pagamento número " + Numero + " já foi gerado.");
                }
                // The transaction below is opened on this connection, so a closed connection is
                // reported before any work starts.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gerar o Borderô de Pagamento.");
                }
                //
                List<Bordero_Titulo> listParaGerar = new List<Bordero_Titulo>();
                //
                foreach (Bordero_Titulo objItem in Itens)
                {
                    // Every item is validated, including items with zero released, and the first
                    // failure returns before anything is written.
                    Exception? Erro = objItem.Validar_Valor_Liberado(objItem.GridCol_Valor_Liberado);
                    if (Erro != null)
                    {
                        return Erro;
                    }
                    //
                    if (objItem.GridCol_Valor_Liberado > 0)
                    {
                        listParaGerar.Add(objItem);
                    }
                }
                //
                if (listParaGerar.Count == 0)
                {
                    return new MensagemInformativa_Exception("Ao menos um título deve ter valor a liquidar superior a zero.");
                }
                //
                clsBordero objBordero = new clsBordero(mySessao, myConexao);
                // The header is saved first inside the transaction because each linked row needs
                // objBordero.ID.
                objBordero.Observacoes = Observacoes;
                //
                bool bConn_Aberta = false;
                try
                {
                    myConexao.Transacao_Begin();
                    // This flag is set only after Begin succeeds, so the catch does not roll back
                    // a transaction that never opened.
                    bConn_Aberta = true;
                    objBordero.Salvar();
                    //
                    foreach (Bordero_Titulo objItem in listParaGerar)
                    {
                        clsBordero_Titulo objBP_Titulo = new clsBordero_Titulo(mySessao, myConexao);
                        objBP_Titulo.Bordero_ID = objBordero.ID;
                        objBP_Titulo.Titulo_Pagar_Pkey = objItem.GridCol_Pkey;
                        // New linked rows start unapproved, and Aprovar_Titulos changes that
                        // later.
                        objBP_Titulo.Aprovado = false;
                        objBP_Titulo.Observacoes = string.Empty;
                        objBP_Titulo.Valor_Autorizado = objItem.GridCol_Valor_Liberado;
                        //
                        objBP_Titulo.Salvar();
                    }
                    //
                    myConexao.Transacao_Commit(false);
                    // The flag is cleared as soon as the commit returns, so the catch does not try
                    // to roll back a finished transaction.
                    bConn_Aberta = false;
                }
                catch
                {
                    // Aqui só desfazemos a transação.
                    if (bConn_Aberta)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    // The rethrow reaches the outer catch, which returns the exception to the
                    // caller.
                    throw;
                }
                //
                objBordero.Carregar();
                //
                ID = objBordero.ID;
                Numero = objBordero.Numero;
                Emissao = objBordero.Emissao;
                //
                Itens = listParaGerar;
                Gerado = true;
                //
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception? Carregar(string sID, eFiltro_Titulos Filtro)
        {
            try
            {
                // ID is stored before validation because Carregar_Titulos_Vinculados reads it from
                // this property.
                ID = sID;
                Itens = new List<Bordero_Titulo>();
                Gerado = false;
                //
                if (string.IsNullOrWhiteSpace(sID))
                {
                    return new MensagemInformativa_Exception("Borderô de Pagamento não informado.");
                }
                //
                clsBordero objBordero = new clsBordero(mySessao, myConexao);
                objBordero.ID = sID;
                // Carregar returning false means no header exists for this ID.
                if (!objBordero.Carregar())
                {
                    return new MensagemInformativa_Exception("Borderô de Pagamento não localizado.");
                }
                Numero = objBordero.Numero;
                Emissao = objBordero.Emissao;
                Data_Validacao = objBordero.Data_Validacao;
                Observacoes = objBordero.Observacoes;
                //
                if (objBordero.Usuario_Validacao != null)
                {
                    Usuario_Validacao_Nome = objBordero.Usuario_Validacao.Nome;
                }
                else
                {
                    Usuario_Validacao_Nome = string.Empty;
                }
                //
                Gerado = true;
                //
                return Carregar_Titulos_Vinculados(Filtro);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Uses the ID left by Carregar, so it can be called again to reload the titles with
        /// another filter.
        /// </summary>
        public Exception? Carregar_Titulos_Vinculados(eFiltro_Titulos Filtro)
        {
            try
            {
                Itens = new List<Bordero_Titulo>();
                //
                if (string.IsNullOrWhiteSpace(ID))
                {
                    return new MensagemInformativa_Exception("Borderô de Pagamento não informado.");
                }
                //
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Bordero_Carregar_Titulos");
                objSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@Aprovado", SqlDbType.TinyInt, Convert.ToInt32(Filtro), false);
                myConexao.Carregar_Stored_Procedure(objSP);
                //
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Bordero_Titulo objItem = new Bordero_Titulo();
                    objItem.Carregar_Vinculado(dr);
                    Itens.Add(objItem);
                }
                //
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Marked titles are matched by GridCol_Brti_ID against the current Itens, so Carregar must
        /// have loaded them first, and IDs not in Itens are ignored. The bank check and every field
        /// check run before the transaction opens.
        /// </summary>
        public Exception? Aprovar_Titulos(bool bAprovar, clsUsuario objUsuario, List<int> listBrti_ID)
        {
            try
            {
                if (objUsuario == null)
                {
                    return new MensagemInformativa_Exception("Não foi informado o usuário responsável pela validação.");
                }
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para validar o Borderô de Pagamento.");
                }
                //
                List<Bordero_Titulo> listSelecionados = listBrti_ID == null ? new List<Bordero_Titulo>() : Itens.Where(x => listBrti_ID.Contains(x.GridCol_Brti_ID)).ToList();
                //
                if (listSelecionados.Count == 0)
                {
                    return bAprovar ? new MensagemInformativa_Exception("Nenhum título foi marcado para Aprovação.") : new MensagemInformativa_Exception("Nenhum título foi marcado para Desaprovação.");
                }
                //
                foreach (Bordero_Titulo objItem in listSelecionados)
                {
                    // The first item that fails its check stops the call, and nothing is written.
                    Exception? Erro = objItem.Validar_Selecao();
                    if (Erro != null)
                    {
                        return Erro;
                    }
                }
                //
                Exception? ErroConferencia = _Conferir_No_Banco(bAprovar, listSelecionados);
                if (ErroConferencia != null)
                {
                    return ErroConferencia;
                }
                //
                bool bConn_Aberta = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bConn_Aberta = true;
                    //
                    foreach (Bordero_Titulo objItem in listSelecionados)
                    {
                        clsBordero_Titulo objBP_Titulo = new clsBordero_Titulo(mySessao, myConexao);
                        // Setting ID points Salvar at the existing linked row, whereas Gerar
                        // creates new rows through Bordero_ID.
                        objBP_Titulo.ID = objItem.GridCol_Brti_ID.ToString();
                        objBP_Titulo.Aprovado = bAprovar;
                        objBP_Titulo.Observacoes = objItem.GridCol_Observacoes;
                        // The released value and notes from the grid are saved together with the
                        // approval flag.
                        objBP_Titulo.Valor_Autorizado = objItem.GridCol_Valor_Liberado;
                        objBP_Titulo.Salvar();
                    }
                    //
                    _Salvar_Cabecalho(objUsuario);
                    //
                    myConexao.Transacao_Commit(false);
                    bConn_Aberta = false;
                }
                catch
                {
                    // Aqui só desfazemos a transação.
                    if (bConn_Aberta)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }
                //
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Confere a seleção contra o que está no banco.
        /// </summary>
        private Exception? _Conferir_No_Banco(bool bAprovar, List<Bordero_Titulo> listSelecionados)
        {
            Exclusao_Bordero objExclusao = new Exclusao_Bordero(mySessao, myConexao);
            Exception? Erro = objExclusao.Carregar_Titulos(listSelecionados.Select(x => x.GridCol_Brti_ID).ToList());
            if (Erro != null)
            {
                return Erro;
            }
            //
            List<string> listConflitos = new List<string>();
            foreach (Exclusao_Bordero.Titulo objGravado in objExclusao.Titulos.Where(x => x.No_Banco))
            {
                // Rows returned that were not among the marked items are skipped.
                Bordero_Titulo? objSelecionado = listSelecionados.FirstOrDefault(x => x.GridCol_Brti_ID == objGravado.Brti_ID);
                if (objSelecionado is null)
                {
                    continue;
                }
                if (!bAprovar || Math.Round(objSelecionado.GridCol_Valor_Liberado, 2) != Math.Round(objGravado.Valor_Autorizado, 2))
                {
                    listConflitos.Add($"  - Título {objGravado.Documento} com vencimento em {objGravado.Vencimento:dd/MM/yyyy}: requisição {objGravado.Envio_Requisicao}");
                }
            }
            // Null means no marked row is blocked by a request sent to the bank.
            if (listConflitos.Count == 0)
            {
                return null;
            }
            // The message's verb follows the action, either a changed value or a disapproval.
            string sAcao = bAprovar ? "ter o valor alterado" : "ser desaprovado(s)";
            return new MensagemInformativa_Exception($"{listConflitos.Count} dos títulos marcados está(ão) numa requisição de pagamento enviada ao banco e não pode(m) {sAcao}. " +
                                                       "Nada foi gravado. Desmarque esses títulos, ou cancele antes o pagamento pela tela Enviar ao Banco." + Environment.NewLine + Environment.NewLine +
                                                       string.Join(Environment.NewLine, listConflitos));
        }

        /// <summary>
        /// Reloads the header by ID before saving so its other fields keep their stored values,
        /// then stamps it with the server date and the user. The in-memory Data_Validacao and user
        /// name are updated right after the save.
        /// </summary>
        private void _Salvar_Cabecalho(clsUsuario objUsuario)
        {
            clsBordero objBordero = new clsBordero(mySessao, myConexao);
            objBordero.ID = ID;
            objBordero.Carregar();
            // Uses the database server's date, not the local machine's clock.
            objBordero.Data_Validacao = myConexao.Pegar_Data_Servidor();
            objBordero.Usuario_Validacao = objUsuario;
            objBordero.Observacoes = Observacoes;
            objBordero.Salvar();
            //
            Data_Validacao = objBordero.Data_Validacao;
            Usuario_Validacao_Nome = objUsuario.Nome;
        }
    }
}
