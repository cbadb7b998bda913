/*
 * Represents one print model row: it is loaded by integer ID, saved through a single procedure
 * that both inserts and updates, deleted, and described in readable Portuguese text.
 * Int32.MinValue in ID marks a record not yet stored; Salvar uses it to choose insert or update,
 * and Carregar and Excluir refuse to run with it. Descrever, built from Descrever_Modo and
 * Descrever_Habilitacao, feeds the audit event that Salvar and Excluir register, and Montar_Log
 * adds each field as a separate XML entry. Local_Nome is never read from or written to the
 * database; it only appears in descriptions and logs.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa a tabela de modelos de impressão
    /// </summary>
    public class clsModelo_Impressao : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Int32.MinValue is the "no record yet" value tested by Carregar, Salvar and Excluir.
        /// </summary>
        public Int32 ID { get; set; } = Int32.MinValue;

        public String Classe { get; set; } = String.Empty;

        public String Local_Nome { get; set; } = String.Empty;

        public String Nome { get; set; } = String.Empty;

        public String RPT { get; set; } = String.Empty;

        public eModo Modo { get; set; } = eModo.Uma_Chave;

        /// <summary>
        /// Together with Habilita_Quantidade this states how many marked records enable the model;
        /// the default "=" with 1 means exactly one.
        /// </summary>
        public String Habilita_Simbolo { get; set; } = "=";

        public Int32 Habilita_Quantidade { get; set; } = 1;

        public Int32 Ordem { get; set; } = 0;

        public Boolean Separador_Antes { get; set; } = false;
        #endregion


        #region Construtor
        public clsModelo_Impressao(clsSessao objSessao) : base(objSessao) { }
        public clsModelo_Impressao(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsModelo_Impressao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion


        #region Métodos
        /// <summary>
        /// Interpretar enum para descrição
        /// </summary>
        public static String Descrever_Modo(eModo Modo)
        {
            switch (Modo)
            {
                case eModo.Varias_Chaves: return "Registros marcados";
                case eModo.Procedure: return "Procedure";
                // Uma_Chave and any value outside the enum fall here, so an unknown stored mode
                // still gets a description.
                default: return "Registro focado";
            }
        }


        /// <summary>
        /// Interpretar valores de habilitação do modelo para descrição
        /// </summary>
        public static String Descrever_Habilitacao(String Simbolo, Int32 Quantidade)
        {
            // ">" is shown as one more than the quantity, so (">", 2) gives "3 ou mais marcados"
            // while (">=", 2) gives "2 ou mais marcados"; any other symbol, including "=", is
            // treated as an exact count, with singular wording only for 1.
            if (Simbolo == ">=") return $"{Quantidade} ou mais marcados";
            else if (Simbolo == ">") return $"{Quantidade + 1} ou mais marcados";
            else return Quantidade == 1 ? "Exatamente 1 marcado" : $"Exatamente {Quantidade} marcados";
        }


        /// <summary>
        /// Descrever um item como string
        /// </summary>
        public String Descrever()
        {
            // With Local_Nome "Vendas", Nome "Recibo", RPT "rec.rpt", mode Uma_Chave, "=" and 1,
            // order 2 and a separator, this yields "Vendas: Recibo, arquivo rec.rpt, registro
            // focado, exatamente 1 marcado, ordem 2, com separador antes".
            return Local_Nome + ": " + Nome + ", arquivo " + RPT + ", " + Descrever_Modo(Modo).ToLower() + ", " + $"{Descrever_Habilitacao(Habilita_Simbolo, Habilita_Quantidade).ToLower()}, ordem {Ordem}" + (Separador_Antes ? ", com separador antes" : String.Empty);
        }


        /// <summary>
        /// Carrega os dados da classe
        /// </summary>
        public Boolean Carregar()
        {
            if (ID == Int32.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Impressao_Carregar_ID");
            objSP.Adicionar_Parametro("@ccrpt_id", SqlDbType.Int, ID);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            // Fields are copied only when a row came back; otherwise the object keeps what it
            // held, including the ID it was asked for.
            Boolean bReturn = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            if (bReturn) _Carregar_Campos(objSP.Retorno_DataSet);

            objSP.Retorno_DataSet.Dispose();

            return bReturn;
        }


        /// <summary>
        /// Carrega os dados do dataset do retorno na propriedade
        /// </summary>
        /// <param name="dsQry">Dataset da stored procedure</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is used; text columns are trimmed, and Convert.ToInt32 and
            // Convert.ToBoolean throw if a numeric or bit column comes back as DBNull.
            DataRow Item = dsQry.Tables[0].Rows[0];

            myCarregado = true;

            ID = Convert.ToInt32(Item["ccrpt_id"]);
            Classe = Item["ccrpt_class"].ToString().Trim();
            Nome = Item["ccrpt_name_pt"].ToString().Trim();
            RPT = Item["ccrpt_rpt"].ToString().Trim();
            // The stored number is cast straight to eModo without a range check; Descrever_Modo
            // labels unknown values as the focused-record mode.
            Modo = (eModo)Convert.ToInt32(Item["ccrpt_print_mode"]);
            Habilita_Simbolo = Item["ccrpt_enable_symb"].ToString().Trim();
            Habilita_Quantidade = Convert.ToInt32(Item["ccrpt_enable_qty"]);
            Ordem = Convert.ToInt32(Item["ccrpt_order"]);
            Separador_Antes = Convert.ToBoolean(Item["ccrpt_begin_group"]);
        }


        /// <summary>
        /// Salvar o modelo de impressão no BD
        /// </summary>
        public void Salvar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // The messages name the user-facing fields, so Classe is reported as "Local" and RPT
            // as "Arquivo do modelo".
            if (Classe.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Local"));
            if (Nome.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
            if (RPT.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo do modelo"));

            Boolean bNovo = ID == Int32.MinValue;
            String sDescricao_Antiga = String.Empty;

            // A separate instance reloads the stored row so the log can show the values before
            // this save; Local_Nome is copied because Carregar never fills it and Descrever prints
            // it. If the row no longer exists the "before" text stays empty.
            if (!bNovo)
            {
                clsModelo_Impressao objRegistro_Antigo = new clsModelo_Impressao(mySessao, myConexao);
                objRegistro_Antigo.ID = ID;
                objRegistro_Antigo.Local_Nome = Local_Nome;
                if (objRegistro_Antigo.Carregar())
                    sDescricao_Antiga = objRegistro_Antigo.Descrever();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Impressao_Salvar");

            // Omitting @ccrpt_id is what makes the procedure insert; with it the same procedure
            // updates that row.
            if (!bNovo)
                objSP.Adicionar_Parametro("@ccrpt_id", SqlDbType.Int, ID);

            objSP.Adicionar_Parametro("@ccrpt_class", SqlDbType.VarChar, Classe.Trim());
            objSP.Adicionar_Parametro("@ccrpt_name_pt", SqlDbType.VarChar, Nome.Trim());
            objSP.Adicionar_Parametro("@ccrpt_rpt", SqlDbType.VarChar, RPT.Trim());
            // The enum is sent as its integer value (0, 1 or 2) in a TinyInt parameter, matching
            // the cast back in _Carregar_Campos.
            objSP.Adicionar_Parametro("@ccrpt_print_mode", SqlDbType.TinyInt, (Int32)Modo);
            objSP.Adicionar_Parametro("@ccrpt_enable_symb", SqlDbType.VarChar, Habilita_Simbolo);
            objSP.Adicionar_Parametro("@ccrpt_enable_qty", SqlDbType.Int, Habilita_Quantidade);
            objSP.Adicionar_Parametro("@ccrpt_order", SqlDbType.Int, Ordem);
            objSP.Adicionar_Parametro("@ccrpt_begin_group", SqlDbType.Bit, Separador_Antes);
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The key returned in @chave is stored for both inserts and updates, so a new
                // object leaves this method with its real ID and later calls treat it as existing.
                ID = Convert.ToInt32(objSP.Retorno_Valor);
            }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            myCarregado = true;

            // The log is built after the ID is assigned so Info_Chave holds the saved key, not the
            // Int32.MinValue marker.
            clsCALTARIX_Evento_Params_Full Log = Montar_Log(Log_Params);
            Log.Info_Observacoes = bNovo ? Descrever() : "Antes: " + sDescricao_Antiga + ". Depois: " + Descrever();
            if (!bNovo) Log.Info_Observacoes_XML.Add("Antes", sDescricao_Antiga);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, (bNovo ? Eventos.eEventos.Modelo_Impressao_Incluido : Eventos.eEventos.Modelo_Impressao_Alterado), Log);
        }


        /// <summary>
        /// Excluir modelo de impressão
        /// </summary>
        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (ID == Int32.MinValue) throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            // Reloading first confirms the row still exists and makes the logged description
            // reflect the stored values rather than unsaved edits; Local_Nome survives because
            // Carregar does not touch it.
            if (!Carregar()) throw new MensagemInformativa_Exception("O modelo não existe mais: foi excluído por outro usuário.");

            Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Impressao_Excluir");
            objSP.Adicionar_Parametro("@ccrpt_id", SqlDbType.Int, ID);

            try { this.myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            clsCALTARIX_Evento_Params_Full Log = Montar_Log(Log_Params);
            Log.Info_Observacoes = Descrever();
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Eventos.eEventos.Modelo_Impressao_Excluido, Log);
        }


        /// <summary>
        /// Montar o log parcial da operação na tela 
        /// </summary>
        private clsCALTARIX_Evento_Params_Full Montar_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Only Fonte is taken from the simple parameters; document, key and every field come
            // from this object's current state.
            clsCALTARIX_Evento_Params_Full Log = new clsCALTARIX_Evento_Params_Full();

            Log.Fonte = Log_Params.Fonte;
            Log.Documento = Nome;
            Log.Info_Chave = ID.ToString();
            Log.Info_Observacoes_XML.Add("Local", Local_Nome);
            Log.Info_Observacoes_XML.Add("Classe", Classe);
            Log.Info_Observacoes_XML.Add("Nome", Nome);
            Log.Info_Observacoes_XML.Add("RPT", RPT);
            Log.Info_Observacoes_XML.Add("Modo", Descrever_Modo(Modo));
            Log.Info_Observacoes_XML.Add("Habilita", Descrever_Habilitacao(Habilita_Simbolo, Habilita_Quantidade));
            Log.Info_Observacoes_XML.Add("Ordem", Ordem.ToString());
            Log.Info_Observacoes_XML.Add("Separador_Antes", (Separador_Antes ? "Sim" : "Não"));

            return Log;
        }
        #endregion


        #region Tipos enum
        /// <summary>
        /// Modo de impressão do modelo
        /// </summary>
        public enum eModo
        {
            /// <summary>
            /// These numbers are what ccrpt_print_mode stores, so renumbering would change how
            /// existing rows are read.
            /// </summary>
            Uma_Chave = 0,
            Varias_Chaves = 1,
            Procedure = 2
        }
        #endregion
    }
}
