/*
 * Reads the configuration for the internal purchase-order email and loads the objects it names.
 * Three system parameters give the email account, the template and the fill-in query, and all
 * three must be non-blank. The template, the query and the account are then loaded in that order,
 * and the account must have an attachment repository. The first failure returns an exception whose
 * message names the ID that failed, and on success Carregado becomes true. Gerar_Email and
 * Upload_Anexo depend on the fields set here.
 */
using System;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Email_Interno : ClasseBaseConexao
  {
    /// <summary>
    /// In each message, {0} is the configured ID that failed to load.
    /// </summary>
    private const string cntErro_Template = "Não foi possível carregar o Template de Email ID: {0}";
    private const string cntErro_Query = "Não foi possível carregar a Query de Preenchimento de Template. Procedure ID: {0}";
    private const string cntErro_Conta_Email = "Não foi possível carregar a Conta de Email ID: {0}";
    private const string cntErro_Conta_Email_Repositorio_Anexo = "A Conta de Email ID: {0} não possui um repositório de anexos vinculado a ela.";
    private const string cntErro_Parametros = "Este recurso não está configurado. Para utilizá-lo é necessário que o recurso de Repositório de Arquivos esteja ativo no servidor e os parâmetros de Conta de Email, Template de Email e Query de Preenchimento estejam corretamente configurados.";

    private clsEmail_Template myTemplate;
    private clsConsulta_SQL myQuery;
    public clsEmail_Conta Email_Conta { get; private set; }
    /// <summary>
    /// {0} is the order ID and {1} is the query text.
    /// </summary>
    private const string cntErro_Query_Sem_Retorno = "A query de preenchimento do template de e-mail não retornou nenhum registro. (Pedido ID: {0} | Query: {1})";
    /// <summary>
    /// True after a successful Carregar. Carregar is the only code that sets it, and it never sets
    /// it back to false.
    /// </summary>
    public bool Carregado { get; private set; }

    public Pedido_Compra_Email_Interno(clsSessao objSessao) : base(objSessao)
    {
    }

    public Pedido_Compra_Email_Interno(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Pedido_Compra_Email_Interno(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    public Exception Carregar()
    {
      string lcl_sConta = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_PC_CONTA").Valor;
      string lcl_sTemplate = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_PC_TEMPLATE").Valor;
      string lcl_sQuery = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_PC_SQL_QRY").Valor;

      // A blank value in any of the three parameters gives the general "not configured" error.
      if (!lcl_sConta.IsNullOrWhiteSpace() &&
          !lcl_sTemplate.IsNullOrWhiteSpace() &&
          !lcl_sQuery.IsNullOrWhiteSpace())
      {
        myTemplate = new clsEmail_Template(this.mySessao, this.myConexao);
        myTemplate.ID = lcl_sTemplate;
        if (myTemplate.Carregar())
        {
          myQuery = new clsConsulta_SQL(this.mySessao, this.myConexao);
          myQuery.ID = lcl_sQuery;
          if (myQuery.Carregar())
          {
            Email_Conta = new clsEmail_Conta(this.mySessao, this.myConexao);
            Email_Conta.ID = lcl_sConta;
            if (Email_Conta.Carregar())
            {
              // An account without an attachment repository counts as a failure, because
              // Upload_Anexo needs that repository.
              if (Email_Conta.Repositorio_Anexos != null)
              {
                Carregado = true;
                return null;
              }
              else
              {
                return new Exception(string.Format(cntErro_Conta_Email_Repositorio_Anexo, lcl_sConta));
              }
            }
            else
            {
              return new Exception(string.Format(cntErro_Conta_Email, lcl_sConta));
            }
          }
          else
          {
            return new Exception(string.Format(cntErro_Query, lcl_sQuery));
          }
        }
        else
        {
          return new Exception(string.Format(cntErro_Template, lcl_sTemplate));
        }
      }
      else
      {
        return new Exception(cntErro_Parametros);
      }
    }
  }
}
