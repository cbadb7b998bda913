/*
 * Reads and writes charge-event records through stored procedures keyed by cevcb_id. Carregar
 * copies the first returned row into the public properties and trims text fields. Inserir and
 * Atualizar share one helper that turns the same properties into parameters. Inserir reads the
 * generated ID back from a result set, while Atualizar and Excluir only execute their procedure
 * against an existing ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Evento_Cobranca : ClasseBase
    {
        /// <summary>
        /// Kept as a string and sent as an Int parameter, so it must hold a numeric value when a
        /// procedure uses it.
        /// </summary>
        public string ID { get; set; } = string.Empty;		
		public string Descricao { get; set; } = string.Empty;		
		public string Texto_Modelo { get; set; } = string.Empty;		
		public string Natureza { get; set; } = string.Empty;		
		public string Sinal { get; set; } = string.Empty;		
		public string Unidade { get; set; } = string.Empty;		
		public string Grupo { get; set; } = string.Empty;		
		public int Ordem { get; set; }		
		/// <summary>
		/// New events start active unless changed before Inserir.
		/// </summary>
		public bool Ativo { get; set; } = true;		
		public bool Exige_Horario { get; set; }		
		public bool Exige_Tecnico { get; set; }		
		public bool Atendimento_Local { get; set; }	
        public clsCALTARIX_Admin_Evento_Cobranca(clsSessao objSessao) : base(objSessao) { }
        public clsCALTARIX_Admin_Evento_Cobranca(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCALTARIX_Admin_Evento_Cobranca(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        /// <summary>
        /// Requires ID. Returns false with every property unchanged when no row exists. Otherwise
        /// it overwrites all fields and marks the object loaded.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Evento_Cobranca_Carregar_ID");
            objSP.Adicionar_Parametro("@cevcb_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return false;
            DataRow dtrwReg = objSP.Retorno_DataSet.Tables[0].Rows[0];
			
			ID = dtrwReg["cevcb_id"].ToString();			
			// Text columns are trimmed on load, so padding from fixed-width columns does not reach
			// callers. ID is copied untrimmed.
			Descricao = dtrwReg["cevcb_descricao"].ToString().Trim();			
			Texto_Modelo = dtrwReg["cevcb_texto_modelo"].ToString().Trim();			
			Natureza = dtrwReg["cevcb_natureza"].ToString().Trim();			
			Sinal = dtrwReg["cevcb_sinal"].ToString().Trim();			
			Unidade = dtrwReg["cevcb_unidade"].ToString().Trim();			
			Grupo = dtrwReg["cevcb_grupo"].ToString().Trim();			
			Ordem = Convert.ToInt32(dtrwReg["cevcb_ordem"]);			
			Ativo = Convert.ToBoolean(dtrwReg["cevcb_ativo"]);			
			Exige_Horario = Convert.ToBoolean(dtrwReg["cevcb_exige_horario"]);			
			Exige_Tecnico = Convert.ToBoolean(dtrwReg["cevcb_exige_tecnico"]);			
			Atendimento_Local = Convert.ToBoolean(dtrwReg["cevcb_atendimento_local"]);			
			
			objSP.Retorno_DataSet.Dispose();
            myCarregado = true;
            return true;
        }		
		/// <summary>
		/// Performs no field checks of its own. The procedure must return a result set whose first
		/// row holds the new cevcb_id. An empty result makes the row access throw after the insert
		/// has run.
		/// </summary>
		public void Inserir()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Evento_Cobranca_Inserir");
            _Adicionar_Parametros_Campos(objSP);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["cevcb_id"].ToString();
            objSP.Retorno_DataSet.Dispose();
            myCarregado = true;
        }		
		/// <summary>
		/// Sends the same field parameters as Inserir plus the ID. The object's values replace the
		/// stored ones.
		/// </summary>
		public void Atualizar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Evento_Cobranca_Atualizar");
            objSP.Adicionar_Parametro("@cevcb_id", SqlDbType.Int, ID, false);
            _Adicionar_Parametros_Campos(objSP);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            myCarregado = true;
        }		
		/// <summary>
		/// Deletes by ID but leaves the in-memory properties and the loaded flag as they are.
		/// </summary>
		public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Evento_Cobranca_Excluir");
            objSP.Adicionar_Parametro("@cevcb_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Descricao and Texto_Modelo are trimmed, and a null value in either throws here. The Char
        /// fields go out untrimmed. A blank Grupo becomes DBNull, so "  " is stored as NULL.
        /// </summary>
        private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@cevcb_descricao", SqlDbType.VarChar, Descricao.Trim(), false);
            objSP.Adicionar_Parametro("@cevcb_texto_modelo", SqlDbType.VarChar, Texto_Modelo.Trim(), false);
            objSP.Adicionar_Parametro("@cevcb_natureza", SqlDbType.Char, Natureza, false);
            objSP.Adicionar_Parametro("@cevcb_sinal", SqlDbType.Char, Sinal, false);
            objSP.Adicionar_Parametro("@cevcb_unidade", SqlDbType.Char, Unidade, false);
            objSP.Adicionar_Parametro("@cevcb_grupo", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Grupo) ? Grupo.Trim() : (object)DBNull.Value, false);
            objSP.Adicionar_Parametro("@cevcb_ordem", SqlDbType.Int, Ordem, false);
            objSP.Adicionar_Parametro("@cevcb_ativo", SqlDbType.Bit, Ativo, false);
            objSP.Adicionar_Parametro("@cevcb_exige_horario", SqlDbType.Bit, Exige_Horario, false);
            objSP.Adicionar_Parametro("@cevcb_exige_tecnico", SqlDbType.Bit, Exige_Tecnico, false);
            objSP.Adicionar_Parametro("@cevcb_atendimento_local", SqlDbType.Bit, Atendimento_Local, false);		}
    }
}
