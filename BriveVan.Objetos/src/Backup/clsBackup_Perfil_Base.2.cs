/*
 * Represents one database entry linked to a backup profile through Perfil_ID, with a flag that
 * excludes it from the profile's selection. Instances are either filled by Carregar_Da_Linha from
 * clsBackup_Perfil.Listar_Bases or built and saved directly. Salvar needs Perfil_ID and a
 * non-blank Base, sends the name trimmed, stores the returned key as ID and marks the object
 * loaded without reloading it. Excluir needs an ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Backup
{
    public class clsBackup_Perfil_Base : ClasseBase
    {
        /// <summary>
        /// int.MinValue means unsaved. Salvar never sends ID, so calling it twice on one object
        /// presents the same data to the procedure twice.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public int Perfil_ID { get; set; } = int.MinValue;

        public string Base { get; set; } = string.Empty;

        public bool Excluir_Da_Selecao { get; set; } = false;


        public clsBackup_Perfil_Base(clsSessao objSessao) : base(objSessao) { }

        public clsBackup_Perfil_Base(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsBackup_Perfil_Base(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        public void Salvar()
        {
            if (Perfil_ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Perfil"));

            if (Base.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Base"));


            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Base_Salvar");

            objSP.Adicionar_Parametro("@bkpb_bkpf_id", System.Data.SqlDbType.Int, Perfil_ID);
            // The trim applies only to the parameter, so the Base property keeps any surrounding
            // spaces after Salvar.
            objSP.Adicionar_Parametro("@bkpb_base", System.Data.SqlDbType.NVarChar, Base.Trim()); 
            objSP.Adicionar_Parametro("@bkpb_excluir", System.Data.SqlDbType.Bit, Excluir_Da_Selecao);

            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            ID = System.Convert.ToInt32(objSP.Retorno_Valor);

            myCarregado = true;
        }

        public void Excluir()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));


            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Base_Excluir");

            objSP.Adicionar_Parametro("@bkpb_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }


        /// <summary>
        /// The row must contain all four bkpb_ columns, and bkpb_excluir must not be DBNull for
        /// Convert.ToBoolean.
        /// </summary>
        internal void Carregar_Da_Linha(System.Data.DataRow drBase)
        {
            myCarregado = true;


            ID = System.Convert.ToInt32(drBase["bkpb_id"]);
            Perfil_ID = System.Convert.ToInt32(drBase["bkpb_bkpf_id"]);
            Base = drBase["bkpb_base"].ToString();
            Excluir_Da_Selecao = System.Convert.ToBoolean(drBase["bkpb_excluir"]);
        }
    }
}
