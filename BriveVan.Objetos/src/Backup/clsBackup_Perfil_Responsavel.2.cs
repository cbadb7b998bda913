/*
 * Represents a person assigned as responsible for a backup profile, linking Perfil_ID to
 * Colaborador_ID. Salvar sends only those two ids, stores the returned key as ID and marks the
 * object loaded. The code, name, e-mail, Inativo and Tem_Usuario fields are filled only by
 * Carregar_Da_Linha from the listing in clsBackup_Perfil.Listar_Responsaveis. After a direct
 * Salvar they therefore keep whatever they held before. Excluir needs an ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Backup
{
    public class clsBackup_Perfil_Responsavel : ClasseBase
    {
        public int ID { get; set; } = int.MinValue;

        public int Perfil_ID { get; set; } = int.MinValue;

        /// <summary>
        /// Kept as text and sent to the procedure as a Char parameter, not converted to a number.
        /// </summary>
        public string Colaborador_ID { get; set; } = string.Empty;

        public string Colaborador_Codigo { get; set; } = string.Empty;

        public string Colaborador_Nome { get; set; } = string.Empty;

        public string Email_Comercial { get; set; } = string.Empty;

        /// <summary>
        /// Like Tem_Usuario, this is read from the listing row and never sent by Salvar.
        /// </summary>
        public bool Inativo { get; set; } = false;

        public bool Tem_Usuario { get; set; } = false;


        public clsBackup_Perfil_Responsavel(clsSessao objSessao) : base(objSessao) { }

        public clsBackup_Perfil_Responsavel(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsBackup_Perfil_Responsavel(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        public void Salvar()
        {
            if (Perfil_ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Perfil"));

            if (Colaborador_ID.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Colaborador"));


            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Responsavel_Salvar");

            objSP.Adicionar_Parametro("@bkpr_bkpf_id", System.Data.SqlDbType.Int, Perfil_ID);
            // ID is never sent, so each Salvar presents the pair to the procedure as given.
            objSP.Adicionar_Parametro("@bkpr_empl_fkey", System.Data.SqlDbType.Char, Colaborador_ID);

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


            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Responsavel_Excluir");

            objSP.Adicionar_Parametro("@bkpr_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }


        internal void Carregar_Da_Linha(System.Data.DataRow drResponsavel)
        {
            myCarregado = true;


            ID = System.Convert.ToInt32(drResponsavel["bkpr_id"]);
            Perfil_ID = System.Convert.ToInt32(drResponsavel["bkpr_bkpf_id"]);
            Colaborador_ID = drResponsavel["bkpr_empl_fkey"].ToString();
            // Only the code is trimmed. Name and e-mail keep their stored text as is.
            Colaborador_Codigo = drResponsavel["empl_code"].ToString().Trim();
            Colaborador_Nome = drResponsavel["empl_desc"].ToString();
            Email_Comercial = drResponsavel["empl_email_comercial"].ToString();
            // Convert.ToBoolean needs non-null values in empl_inativo and tem_usuario, or loading
            // the row throws.
            Inativo = System.Convert.ToBoolean(drResponsavel["empl_inativo"]);
            Tem_Usuario = System.Convert.ToBoolean(drResponsavel["tem_usuario"]);
        }
    }
}
