/*
 * Keeps one toll plaza in editing, with Inclusao recording whether it started blank or was loaded
 * by ID, which decides whether saving inserts or updates. Saving requires an open connection and
 * then reruns the name and value checks. Deleting only applies to a plaza already stored and
 * clears it afterwards. Failures are returned as Exceptions rather than thrown, and database
 * errors for business rules or constraint conflicts become readable messages.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using Microsoft.Data.SqlClient;
using System;
using System.Data;

/* Praça de pedágio.
 */

namespace BriveVan.Negocios._Especifico.CALTARIX_Sistemas
{
    public class Cadastro_Pedagio : ClasseBaseConexao
    {
        private const int cntErro_Regra_SP = 50000;
        /// <summary>
        /// SQL Server error number for a statement that conflicts with a constraint, such as a
        /// foreign key that still references the row.
        /// </summary>
        private const int cntErro_FK = 547;
        private const int cntTamanho_Nome = 120;


        /// <summary>
        /// Null until Novo or Carregar succeeds, and null again after a successful Excluir.
        /// </summary>
        public clsCALTARIX_Admin_Pedagio Pedagio { get; private set; }
        public bool Inclusao { get; private set; }


        public Cadastro_Pedagio(clsSessao objSessao) : base(objSessao) { }

        public Cadastro_Pedagio(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public Cadastro_Pedagio(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }


        public Exception Novo()
        {
            try
            {
                Pedagio = new clsCALTARIX_Admin_Pedagio(mySessao, myConexao);
                Inclusao = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        public Exception Carregar(string sID)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar a praça.");
                }

                // Built in a local variable first, so a failed load keeps the plaza already in
                // editing.
                clsCALTARIX_Admin_Pedagio objPedagio = new clsCALTARIX_Admin_Pedagio(mySessao, myConexao);
                objPedagio.ID = sID;

                if (!objPedagio.Carregar())
                {
                    return new MensagemInformativa_Exception("A praça não foi localizada. Atualize a lista e abra de novo.");
                }

                Pedagio = objPedagio;
                Inclusao = false;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        public Exception Validar()
        {
            try
            {
                if (Pedagio == null)
                {
                    return new MensagemInformativa_Exception("Não há praça em edição.");
                }

                // Null or blank names stop here, which guarantees the Trim below runs on a
                // non-null string.
                if (string.IsNullOrWhiteSpace(Pedagio.Nome))
                {
                    return new MensagemInformativa_Exception("Informe o nome da praça.");
                }

                // Counted after trimming, so a 125-character name with 6 padding spaces has 119
                // characters and is accepted.
                int iTamanhoNome = Pedagio.Nome.Trim().Length;

                if (iTamanhoNome > cntTamanho_Nome)
                {
                    return new MensagemInformativa_Exception(
                        string.Format("O nome pode ter no máximo {0} caracteres. Hoje tem {1}.", cntTamanho_Nome, iTamanhoNome));
                }

                // Zero and negative values are both rejected.
                if (Pedagio.Valor <= 0)
                {
                    return new MensagemInformativa_Exception("O valor da praça precisa ser maior que zero.");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        public Exception Gravar()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar a praça.");
                }

                Exception exFalha = Validar();

                if (exFalha != null)
                {
                    return exFalha;
                }

                Pedagio.Conexao = myConexao;

                if (Inclusao)
                {
                    Pedagio.Inserir();
                }
                else
                {
                    Pedagio.Atualizar();
                }

                // After an insert, the same object becomes an update target, so saving twice does
                // not create two plazas.
                Inclusao = false;
                return null;
            }
            catch (Exception ex)
            {
                return Traduzir_Erro_Banco(ex) ?? ex;
            }
        }


        public Exception Excluir()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir a praça.");
                }

                // A plaza created by Novo was never stored, so there is nothing to delete.
                if (Pedagio == null || Inclusao)
                {
                    return new MensagemInformativa_Exception("Não há praça gravada em edição.");
                }

                Pedagio.Conexao = myConexao;
                Pedagio.Excluir();
                Pedagio = null;

                return null;
            }
            catch (Exception ex)
            {
                return Traduzir_Erro_Banco(ex) ?? ex;
            }
        }


        // Erro de regra do SP e de chave estrangeira viram mensagem pra tela.
        private static Exception Traduzir_Erro_Banco(Exception ex)
        {
            SqlException objErroBanco = ex as SqlException;

            if (objErroBanco == null && ex != null)
            {
                objErroBanco = ex.InnerException as SqlException;
            }

            if (objErroBanco == null)
            {
                return null;
            }

            if (objErroBanco.Number == cntErro_Regra_SP)
            {
                return new MensagemInformativa_Exception(objErroBanco.Message);
            }

            // Any 547 that reaches this method gets the in-use message, whichever operation raised
            // it.
            if (objErroBanco.Number == cntErro_FK)
            {
                return new MensagemInformativa_Exception("Esta praça está em uso num contrato e não pode ser excluída.");
            }

            // Other SQL errors return null, so the caller returns the original exception.
            return null;
        }
    }
}
