/*
 * Models a visibility restriction rule that is loaded from, saved to and deleted from the database
 * through stored procedures, with every save or delete written to the event log. The public eTipo
 * value is stored as three small integers (resource, criterion, direction): Decompor splits it
 * before saving and Compor rebuilds it on load. Carregar reads a header table and a table of value
 * keys. Salvar validates, describes the stored "before" state from a fresh copy, writes the header
 * and each value, then reloads itself before logging. Excluir reloads first so the log describes
 * the removed row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsRestricao_Visibilidade : ClasseBase
    {
        /// <summary>
        /// These numbers are never sent to the database as they are; Decompor turns each one into a
        /// resource/criterion/direction triple, and Compor turns the triple back into a member.
        /// </summary>
        public enum eTipo
        {
            Titulo_Pagar_Plano_Contas = 1,
            Titulo_Pagar_Tipo_Fornecedor = 2,
            Conta_Corrente_Somente_Bancos = 3,
            Conta_Corrente_Esconder_Bancos = 4,
            Conta_Credito = 5
        }

        /// <summary>
        /// int.MinValue marks a rule not yet saved: Salvar treats it as an insert, while Carregar
        /// and Excluir refuse it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Descricao { get; set; } = string.Empty;
        public eTipo Tipo { get; set; } = eTipo.Titulo_Pagar_Plano_Contas;
        /// <summary>
        /// Salvar sends this through Guid.Parse before the try block, so text that is not a GUID
        /// throws there and nothing is sent to the database.
        /// </summary>
        public string Grupo_ID { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos sets this, from cgrp_name, so after Salvar the name shown in the
        /// log comes from the reload.
        /// </summary>
        public string Grupo_Nome { get; private set; } = string.Empty;
        /// <summary>
        /// Stored as revi_alcance 1 (true) or 0. True makes the rule apply to everyone except the
        /// group's members.
        /// </summary>
        public bool Exceto_Membros { get; set; } = false;
        public bool Ativo { get; set; } = true;
        /// <summary>
        /// Each key is stored as its own row. The list is ignored for Conta_Credito, the only type
        /// whose Tipo_Usa_Valores is false.
        /// </summary>
        public List<string> Valores { get; set; } = new List<string>();

        public clsRestricao_Visibilidade(clsSessao objSessao) : base(objSessao) { }
        public clsRestricao_Visibilidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRestricao_Visibilidade(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salvar requires at least one non-blank value for every type where this returns true.
        /// </summary>
        public static bool Tipo_Usa_Valores(eTipo Tipo)
        {
            return Tipo != eTipo.Conta_Credito;
        }

        /// <summary>
        /// Example: Conta_Corrente_Somente_Bancos gives (2, 3, 1) and
        /// Conta_Corrente_Esconder_Bancos gives (2, 3, 0). The two bank types differ only in
        /// direction. The default branch also catches values outside the enum and maps them to (3,
        /// 0, 0).
        /// </summary>
        private static void Decompor(eTipo Tipo, out int iRecurso, out int iCriterio, out int iSentido)
        {
            switch (Tipo)
            {
                case eTipo.Titulo_Pagar_Plano_Contas:
                    iRecurso = 1; iCriterio = 1; iSentido = 0;
                    break;
                case eTipo.Titulo_Pagar_Tipo_Fornecedor:
                    iRecurso = 1; iCriterio = 2; iSentido = 0;
                    break;
                case eTipo.Conta_Corrente_Somente_Bancos:
                    iRecurso = 2; iCriterio = 3; iSentido = 1;
                    break;
                case eTipo.Conta_Corrente_Esconder_Bancos:
                    iRecurso = 2; iCriterio = 3; iSentido = 0;
                    break;
                default: // Conta_Credito
                    iRecurso = 3; iCriterio = 0; iSentido = 0;
                    break;
            }
        }

        /// <summary>
        /// The inverse of Decompor, but it accepts any triple. Resource 1 with any criterion other
        /// than 2 gives Plano_Contas. Resource 2 with any direction other than 1 gives
        /// Esconder_Bancos. Any other resource gives Conta_Credito. Each of the five members
        /// survives a Decompor-then-Compor round trip.
        /// </summary>
        private static eTipo Compor(int iRecurso, int iCriterio, int iSentido)
        {
            if (iRecurso == 1) return iCriterio == 2 ? eTipo.Titulo_Pagar_Tipo_Fornecedor : eTipo.Titulo_Pagar_Plano_Contas;
            if (iRecurso == 2) return iSentido == 1 ? eTipo.Conta_Corrente_Somente_Bancos : eTipo.Conta_Corrente_Esconder_Bancos;
            return eTipo.Conta_Credito;
        }

        public static string Descrever_Tipo(eTipo Tipo)
        {
            switch (Tipo)
            {
                case eTipo.Titulo_Pagar_Plano_Contas: return "Esconder títulos a pagar destes planos de contas";
                case eTipo.Titulo_Pagar_Tipo_Fornecedor: return "Esconder títulos a pagar destes tipos de fornecedor";
                case eTipo.Conta_Corrente_Somente_Bancos: return "Mostrar no extrato somente as contas destes bancos";
                case eTipo.Conta_Corrente_Esconder_Bancos: return "Esconder do extrato as contas destes bancos";
                default: return "Esconder do extrato as contas de crédito de clientes e fornecedores";
            }
        }

        /// <summary>
        /// Example: Titulo_Pagar_Tipo_Fornecedor, Valores ["A", "B"], Exceto_Membros false, group
        /// "X", inactive gives "Esconder títulos a pagar destes tipos de fornecedor: A, B, dos
        /// membros do grupo X (desativada)". For Conta_Credito the ": values" part is left out.
        /// </summary>
        public string Descrever()
        {
            string sValores = Tipo_Usa_Valores(Tipo) ? ": " + string.Join(", ", Valores) : string.Empty;
            string sAlcance = Exceto_Membros ? "de todos, exceto os membros do grupo " : "dos membros do grupo ";
            return Descrever_Tipo(Tipo) + sValores + ", " + sAlcance + Grupo_Nome + (Ativo ? string.Empty : " (desativada)");
        }

        /// <summary>
        /// Returns false and leaves every field unchanged when no header row comes back. A missing
        /// ID, or any database error, is thrown as a translated exception.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsRestricao_Visibilidade_Carregar_ID");
            objSP.Adicionar_Parametro("@revi_id", SqlDbType.Int, ID);

            try
            { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

            bool bEncontrado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (bEncontrado)
                _Carregar_Campos(objSP.Retorno_DataSet);
            // The DataSet is disposed only after _Carregar_Campos has copied the fields it needs.
            objSP.Retorno_DataSet.Dispose();
            return bEncontrado;
        }

        /// <summary>
        /// Expects table 0 to hold at least one header row and table 1 to hold the value rows. The
        /// caller checks the row count first.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow objRowCabecalho = dsQry.Tables[0].Rows[0];
            myCarregado = true;
            ID = Convert.ToInt32(objRowCabecalho["revi_id"]);
            Descricao = objRowCabecalho["revi_descricao"].ToString();
            Tipo = Compor(Convert.ToInt32(objRowCabecalho["revi_recurso"]),
                          Convert.ToInt32(objRowCabecalho["revi_criterio"]),
                          Convert.ToInt32(objRowCabecalho["revi_sentido"]));
            Grupo_ID = objRowCabecalho["revi_cgrp_fkey"].ToString();
            Grupo_Nome = objRowCabecalho["cgrp_name"].ToString();
            // Any revi_alcance other than 1 is read as "members of the group only".
            Exceto_Membros = Convert.ToInt32(objRowCabecalho["revi_alcance"]) == 1;
            Ativo = Convert.ToBoolean(objRowCabecalho["revi_ativo"]);
            // Replaces the list instead of merging into it, and trims each key the same way Salvar
            // trims before inserting.
            Valores = dsQry.Tables[1].Rows.Cast<DataRow>().Select(r => r["revv_chave"].ToString().Trim()).ToList();
        }

        public void Salvar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (Descricao.IsNullOrWhiteSpace())
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descrição"));
            if (Grupo_ID.IsNullOrWhiteSpace())
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo"));

            // Blank entries are dropped and the rest are trimmed, then duplicates are removed, so
            // " A" and "A" become one value. For Conta_Credito the list is emptied even if Valores
            // held items.
            List<string> lValoresUtilizar = Tipo_Usa_Valores(Tipo)
                                          ? Valores.Where(v => !v.IsNullOrWhiteSpace()).Select(v => v.Trim()).Distinct().ToList()
                                          : new List<string>();
            if (Tipo_Usa_Valores(Tipo) && lValoresUtilizar.Count == 0)
                throw new MensagemInformativa_Exception("Marque pelo menos um item na lista da regra.");

            bool bInclusao = (ID == int.MinValue);
            string sAntes = string.Empty;

            // A separate instance on the same connection reads the stored row, so this object's
            // unsaved edits are not overwritten. If that row is gone, sAntes stays empty.
            if (!bInclusao)
            {
                clsRestricao_Visibilidade objAntes = new clsRestricao_Visibilidade(mySessao, myConexao);
                objAntes.ID = ID;
                if (objAntes.Carregar())
                    sAntes = objAntes.Descrever();
            }

            int iRecurso, iCriterio, iSentido;
            Decompor(Tipo, out iRecurso, out iCriterio, out iSentido);

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsRestricao_Visibilidade_Salvar");
            // @revi_id is left out for a new rule. In both cases the saved key comes back through
            // @chave.
            if (!bInclusao)
                objSP.Adicionar_Parametro("@revi_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@revi_descricao", SqlDbType.VarChar, Descricao.Trim());
            objSP.Adicionar_Parametro("@revi_recurso", SqlDbType.TinyInt, iRecurso);
            objSP.Adicionar_Parametro("@revi_criterio", SqlDbType.TinyInt, iCriterio);
            objSP.Adicionar_Parametro("@revi_sentido", SqlDbType.TinyInt, iSentido);
            objSP.Adicionar_Parametro("@revi_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Grupo_ID));
            objSP.Adicionar_Parametro("@revi_alcance", SqlDbType.TinyInt, Exceto_Membros ? 1 : 0);
            objSP.Adicionar_Parametro("@revi_ativo", SqlDbType.Bit, Ativo);
            // With no logged-in user object, DBNull is sent instead.
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, (object)myUsuario?.ID ?? DBNull.Value);
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The ID is taken from the return value on update as well as on insert.
                ID = Convert.ToInt32(objSP.Retorno_Valor);

                // Each value is inserted with its own procedure call after the header call, so it
                // can use the ID just returned.
                foreach (string sValor in lValoresUtilizar)
                {
                    CALTARIX.Stored_Procedure objSPValor = new CALTARIX.Stored_Procedure("sp_clsRestricao_Visibilidade_Valor_Inserir");
                    objSPValor.Adicionar_Parametro("@revi_id", SqlDbType.Int, ID);
                    objSPValor.Adicionar_Parametro("@revv_chave", SqlDbType.VarChar, sValor);
                    myConexao.Executar_Stored_Procedure(objSPValor);
                }
            }
            catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

            // Mantém o objeto consistente com o que foi salvo (ID + nome do grupo).
            Valores = lValoresUtilizar;
            // Carregar's return value is ignored here. If the row cannot be read back, the
            // just-assigned Valores and the other fields stay as they are.
            myCarregado = true;
            Carregar();

            clsCALTARIX_Evento_Params_Full objLogParams = new clsCALTARIX_Evento_Params_Full();
            objLogParams.Fonte = Log_Params.Fonte;
            // An insert logs only the new description. An update logs both the before and the
            // after text.
            objLogParams.Info_Observacoes = bInclusao ? Descrever() : "Antes: " + sAntes + ". Depois: " + Descrever();
            objLogParams.Documento = Descricao;
            objLogParams.Info_Chave = ID.ToString();
            objLogParams.Info_Observacoes_XML.Add("Regra", Descrever_Tipo(Tipo));
            objLogParams.Info_Observacoes_XML.Add("Valores", string.Join(", ", Valores));
            objLogParams.Info_Observacoes_XML.Add("Grupo", Grupo_Nome);
            objLogParams.Info_Observacoes_XML.Add("Para_Quem", Exceto_Membros ? "Todos, exceto os membros do grupo" : "Membros do grupo");
            objLogParams.Info_Observacoes_XML.Add("Ativa", Ativo ? "Sim" : "Não");
            if (!bInclusao)
                objLogParams.Info_Observacoes_XML.Add("Antes", sAntes);

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao,
                                           bInclusao ? Eventos.eEventos.Seguranca_Restricao_Visibilidade_Incluida
                                                     : Eventos.eEventos.Seguranca_Restricao_Visibilidade_Alterada,
                                           objLogParams);
        }

        /// <summary>
        /// The reload replaces any in-memory edits with the stored row, so the log and the
        /// existence check both use the database state.
        /// </summary>
        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (ID == int.MinValue)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            if (!Carregar())
                throw new MensagemInformativa_Exception("A regra não existe mais: foi excluída por outro usuário.");

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsRestricao_Visibilidade_Excluir");
            objSP.Adicionar_Parametro("@revi_id", SqlDbType.Int, ID);

            try
            { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

            // The log is built after the delete, from the fields read by the Carregar call above.
            clsCALTARIX_Evento_Params_Full objLogParams = new clsCALTARIX_Evento_Params_Full();
            objLogParams.Fonte = Log_Params.Fonte;
            objLogParams.Info_Observacoes = Descrever();
            objLogParams.Documento = Descricao;
            objLogParams.Info_Chave = ID.ToString();
            objLogParams.Info_Observacoes_XML.Add("Regra", Descrever_Tipo(Tipo));
            objLogParams.Info_Observacoes_XML.Add("Valores", string.Join(", ", Valores));
            objLogParams.Info_Observacoes_XML.Add("Grupo", Grupo_Nome);
            objLogParams.Info_Observacoes_XML.Add("Para_Quem", Exceto_Membros ? "Todos, exceto os membros do grupo" : "Membros do grupo");
            objLogParams.Info_Observacoes_XML.Add("Ativa", Ativo ? "Sim" : "Não");

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Eventos.eEventos.Seguranca_Restricao_Visibilidade_Excluida, objLogParams);
        }
    }
}
