/*
 * Loads, saves and deletes a named position with a display colour, keyed by an integer ID. It also
 * records which users may use a position and links a position, as origin, to destination
 * positions. Carregar reads one row through _Carregar_Campos. Salvar inserts when ID is blank and
 * takes the new key from the return parameter, and updates otherwise. The access and destination
 * methods send only keys, with an ID of "0" sent as NULL. The static Carregar_Todos returns the
 * whole list as a DataSet.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Drawing;

namespace BriveVan.Objetos
{
    public class clsPosicao_Item_Pedido_Venda : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to white until a load or assignment, and is persisted as its 32-bit ARGB value.
        /// </summary>
        public Color Cor { get; set; } = Color.White;

        public clsPosicao_Item_Pedido_Venda(clsSessao objSessao) : base(objSessao) { }
        public clsPosicao_Item_Pedido_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPosicao_Item_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Carregar_ID");
            objProcedure.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // An empty result leaves the properties untouched and makes the method return false.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded, and only the first row of the first table is read.
            myCarregado = true;
            
            ID = dsQry.Tables[0].Rows[0]["selip_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["selip_nome"].ToString();
            // The stored ARGB integer is parsed from its text form and rebuilt, so a colour saved
            // by Salvar comes back with the same channels: white is stored as -1, and FromArgb(-1)
            // gives opaque white.
            Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["selip_cor_argb"].ToString()));
        }

        public void Salvar()
        {
            Stored_Procedure objProcedure;
            // A blank ID selects the insert procedure, whose integer return parameter @chave
            // supplies the new key read back after execution.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Salvar_Inserir");
                objProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Salvar_Atualizar");
                objProcedure.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID);
            }

            objProcedure.Adicionar_Parametro("@selip_nome", SqlDbType.Char, Nome);
            objProcedure.Adicionar_Parametro("@selip_cor_argb", SqlDbType.Int, Cor.ToArgb());
            // The colour is also sent in Win32 COLORREF form, which packs the channels as
            // 0x00BBGGRR and drops alpha, so white gives 16777215.
            objProcedure.Adicionar_Parametro("@selip_cor_win32", SqlDbType.Int, ColorTranslator.ToWin32(Cor));

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only an insert changes ID and sets myCarregado; an update leaves both as they were.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir");
            objProcedure.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            var objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Conceder_Acesso_Usuario");

                // An ID of "0" is sent as NULL instead of the integer 0, and any other ID is
                // passed as is. objUsuario must be non-null because its ID is read.
                if (ID == "0") objProcedure.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, DBNull.Value); else objProcedure.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, ID);
                objProcedure.Adicionar_Parametro("@soipu_cuse_fkey", SqlDbType.Char, objUsuario.ID);

            // Unlike Carregar, Salvar and Excluir, failures here propagate without passing through
            // Erros.Traduzir_Erro.
            this.myConexao.Executar_Stored_Procedure(objProcedure);
        }

        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            var objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir_Acesso_Usuario");

            // Uses the same parameters as Conceder_Acesso, including the mapping of ID "0" to
            // NULL.
            if (ID == "0") objProcedure.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, DBNull.Value); else objProcedure.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, ID);
            objProcedure.Adicionar_Parametro("@soipu_cuse_fkey", SqlDbType.Char, objUsuario.ID);

            this.myConexao.Executar_Stored_Procedure(objProcedure);
        }


        public void Configurar_Destino(clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda)   
        {
            var objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Configurar_Destino");

            // This position is the origin, with "0" sent as NULL. The argument's ID is the
            // destination and is sent unchanged, even when it is "0".
            if (ID == "0") objProcedure.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, DBNull.Value); else objProcedure.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, ID);
            objProcedure.Adicionar_Parametro("@soipu_destino_selip_id", SqlDbType.Int, objPosicao_Item_Pedido_Venda.ID);

            this.myConexao.Executar_Stored_Procedure(objProcedure);
        }

        public void Excluir_Destino(clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda)   
        {
            var objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir_Destino");

            if (ID == "0") objProcedure.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, DBNull.Value); else objProcedure.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, ID);
            objProcedure.Adicionar_Parametro("@soipu_destino_selip_id", SqlDbType.Int, objPosicao_Item_Pedido_Venda.ID);

            this.myConexao.Executar_Stored_Procedure(objProcedure);
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var objProcedure = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Carregar_Todos");
            // Uses the connection passed in rather than an instance one, so no object has to be
            // created to list every position, and the caller owns the returned DataSet.
            objConexao.Carregar_Stored_Procedure(objProcedure);
            return objProcedure.Retorno_DataSet;
        }

    }
}
