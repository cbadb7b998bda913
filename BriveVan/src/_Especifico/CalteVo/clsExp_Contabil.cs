/*
 * Builds records for an accounting export from two stored procedures: one returns customers or
 * suppliers and the other returns service invoices. Callers set Filial_ID, Data_Inicial and
 * Data_Final before loading, because those three fields are the only filter sent to either
 * procedure. Each public loader runs its procedure on the inherited connection and rethrows any
 * failure through Erros.Traduzir_Erro. It then hands the first result table to a private mapper
 * that turns each row into one record with a fixed register code, 9100 for parties and 1300 for
 * invoices. A query with no rows yields an empty list, never null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Consultas;
using BriveVan.Objetos;
using BriveVan.Negocios;
using System.Web;
using EVRANO.Funcoes;

namespace BriveVan._Especifico.CalteVo
{
    public class clsExp_Contabil : ClasseBase
    {
        #region Chamados

        private string myFilial_ID;
        private DateTime myData_Inicial;
        private DateTime myData_Final;

        public string Filial_ID
        {
            get
            {
                return myFilial_ID;
            }
            set
            {
                myFilial_ID = value;
            }
        }

        public DateTime Data_Inicial
        {
            get
            {
                return myData_Inicial;
            }
            set
            {
                myData_Inicial = value;
            }
        }

        public DateTime Data_Final
        {
            get
            {
                return myData_Final;
            }
            set
            {
                myData_Final = value;
            }
        }

        #endregion Chamados

        #region Construtores

        /// <summary>
        /// Each constructor hands the session, and optionally a connection string or open
        /// connection, to ClasseBase, which supplies the mySessao and myConexao fields used by the
        /// loaders and lookups below.
        /// </summary>
        public clsExp_Contabil(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsExp_Contabil(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsExp_Contabil(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        #region Métodos

        public void Salvar()
        {
        }

        public void Excluir()
        {
        }

        /// <summary>
        /// Maps each row of the first table to one party record, copying the address columns as
        /// text and formatting CNPJ_CPF with the shared CPF/CNPJ mask.
        /// </summary>
        private List<clsExp_Cliente_Fornecedor> _Carregar_Campos_Cliente_Fornecedor(DataSet dsQry)
        {
            List<clsExp_Cliente_Fornecedor> lRetorno = new List<clsExp_Cliente_Fornecedor>();
            clsExp_Cliente_Fornecedor obj = new clsExp_Cliente_Fornecedor();

            foreach (DataRow r in dsQry.Tables[0].Rows)
            {
                obj = new clsExp_Cliente_Fornecedor();

                obj.Codigo_Registro = "9100";
                obj.CNPJ_CPF = CALTARIX.Std.Funcoes.Documentos.Formatar_Mascara_CPF_CNPJ(r["CNPJ_CPF"].ToString());
                obj.Nome = r["Nome"].ToString();
                obj.Endereco = r["Endereco"].ToString();
                obj.Numero = r["Numero"].ToString();
                obj.Complemento = r["Complemento"].ToString();
                obj.Bairro = r["Bairro"].ToString();
                obj.UF = r["UF"].ToString();

                // The IBGE municipality code comes from two lookups on the same session and
                // connection: the UF is loaded by its abbreviation, then the city is loaded by
                // name within that UF.
                clsCidade cid = new clsCidade(mySessao, myConexao);
                if (r["Cidade"].ToString() != String.Empty && r["UF"].ToString() != string.Empty)
                {
                    cid.Nome = r["Cidade"].ToString();
                    clsUF uf = new clsUF(mySessao, myConexao);
                    uf.Sigla = r["UF"].ToString();
                    uf.Carregar();
                    cid.UF = uf;
                    cid.Carregar();
                    obj.Codigo_Municipio = cid.Codigo_IBGE;
                    obj.Codigo_Pais = "";
                }
                else
                {
                    // A row missing either the city or the UF gets the literal "ERR" instead of a
                    // lookup; Codigo_Pais is empty in both branches.
                    obj.Codigo_Municipio = "ERR";
                    obj.Codigo_Pais = "";
                }
                obj.Cep = r["Cep"].ToString();
                obj.Telefone = r["Telefone"].ToString();
                obj.IE = r["IE"].ToString();
                obj.IM = r["IM"].ToString();

                lRetorno.Add(obj);
            }

            return lRetorno;
        }
        /// <summary>
        /// Maps each invoice row to a service-invoice record with fixed species "NFSE" and series
        /// "NFE", one record per row.
        /// </summary>
        private List<clsExp_Nota_Fiscal_Servico> _Carregar_Campos_NFSE(DataSet dsQry)
        {
            List<clsExp_Nota_Fiscal_Servico> lRetorno = new List<clsExp_Nota_Fiscal_Servico>();
            clsExp_Nota_Fiscal_Servico obj = new clsExp_Nota_Fiscal_Servico();

            foreach (DataRow r in dsQry.Tables[0].Rows)
            {
                obj = new clsExp_Nota_Fiscal_Servico();

                obj.Codigo_Registro = "1300";
                obj.Especie_Documento_Fiscal = "NFSE";
                obj.Serie_Documento = "NFE";
                // Skips the first character and keeps the next nine, so "0123456789" becomes
                // "123456789". The column needs at least ten characters or Substring throws. Start
                // and end numbers are the same because each record covers a single document.
                obj.Numero_Inicial_Documento = r["fiou_docu_numb"].ToString().Substring(1, 9);
                obj.Numero_Final_Documento = r["fiou_docu_numb"].ToString().Substring(1, 9);
                obj.Data_Emissao = Convert.ToDateTime(r["fiou_date"]);

                // The database name picks the integration code, service code and rate. The
                // "CalteVo" database gets 005/004, 0006 and 5; any other database gets 008/007,
                // 0008 and 4.31.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "CalteVo")
                {
                    // A status of "6" later overwrites either of these codes with 999, so the
                    // cancellation check must stay after this branch.
                    if (Convert.ToInt32(r["cust_retem_issqn"]) == 1)
                        obj.Codigo_Integralizacao = "005";
                    else
                        obj.Codigo_Integralizacao = "004";
                }
                else
                {
                    if (Convert.ToInt32(r["cust_retem_issqn"]) == 1)
                        obj.Codigo_Integralizacao = "008";
                    else
                        obj.Codigo_Integralizacao = "007";
                }

                //Verifica se a nota foi cancelada
                if (r["fiou_stat"].ToString().Trim() == "6")
                    obj.Codigo_Integralizacao = "999";

                // The match is case-insensitive through ToUpper and accepts the spelling with or
                // without the tilde. Surrounding spaces or any other spelling fall to code 2.
                if (r["fiou_deli_city"].ToString().ToUpper() == "SÃO PAULO"
                    || r["fiou_deli_city"].ToString().ToUpper() == "SAO PAULO")
                    obj.Codigo_Municipio = "1";
                else
                    obj.Codigo_Municipio = "2";

                if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "CalteVo")
                    obj.Codigo_Servico = "0006";
                else
                    obj.Codigo_Servico = "0008";
                // Unlike the party mapper, the document passes through Texto.Pegar_Numeros before
                // it reaches the same mask formatter.
                obj.CNPJ_CPF = CALTARIX.Std.Funcoes.Documentos.Formatar_Mascara_CPF_CNPJ(EVRANO.Funcoes.Texto.Pegar_Numeros(r["fiou_cust_docu_01"].ToString()));
                // Both the accounting value and the tax base come from fiou_valu, so the base
                // always equals the invoice total.
                obj.Valor_Contabil = Convert.ToDouble(r["fiou_valu"]);
                obj.Valor_Base_Calculo_Imposto = Convert.ToDouble(r["fiou_valu"]);

                if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "CalteVo")
                    obj.Aliquota = 5;
                else
                    obj.Aliquota = 4.31;

                // The tax amount is read from fiou_tax3_valu, not computed from Aliquota, so the
                // two can disagree if the stored value differs from base × rate.
                obj.Valor_Imposto = Convert.ToDouble(r["fiou_tax3_valu"]);
                // These ISSQN breakdown values are always zero, and the situation, type and
                // observation fields are always empty.
                obj.Valor_Isentas_Nao_Tributadas_ISSQN = 0;
                obj.Valor_Materiais_Aplicados = 0;
                obj.Valor_Subempreitadas = 0;
                obj.Valor_Auxiliar_ISSQN = 0;
                obj.Situacao_Documento_Fiscal = String.Empty;
                obj.Tipo_Documento_Fiscal = String.Empty;
                obj.Codigo_Observacao = String.Empty;
                obj.Observacao = String.Empty;

                lRetorno.Add(obj);
            }

            return lRetorno;
        }
        #endregion Métodos

        public List<clsExp_Cliente_Fornecedor> Carregar_Clientes()
        {
            return _Carregar_Cli_For("Clientes");
        }

        public List<clsExp_Cliente_Fornecedor> Carregar_Clientes_Periodo()
        {
            return _Carregar_Cli_For("Clientes_Periodo");
        }

        public List<clsExp_Cliente_Fornecedor> Carregar_Fornecedores()
        {
            return _Carregar_Cli_For("Fornecedores");
        }

        private List<clsExp_Cliente_Fornecedor> _Carregar_Cli_For(string sTipo)
        {
            List<clsExp_Cliente_Fornecedor> lRetorno = new List<clsExp_Cliente_Fornecedor>();

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsExpor_Cliente_Forncedor");

            sp.Adicionar_Parametro("@sTipo", SqlDbType.VarChar, sTipo, false);
            sp.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, myData_Inicial, false);
            sp.Adicionar_Parametro("@data_final", SqlDbType.DateTime, myData_Final, false);
            sp.Adicionar_Parametro("@site", SqlDbType.VarChar, myFilial_ID, false);
            

            try
            {
                // SPR_DS asks for a DataSet result, which is read afterwards from
                // sp.Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SPR_DS);
            }
            catch (Exception ex)
            {
                // Any exception from the call is replaced by the translated one, so callers never
                // get the raw connection error.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The mapper only runs when the first table has rows; otherwise the empty list created
            // above is returned.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                lRetorno = _Carregar_Campos_Cliente_Fornecedor(sp.Retorno_DataSet);
            }

            sp = null;

            return lRetorno;
        }

        public List<clsExp_Nota_Fiscal_Servico> Carregar_Notas_Fiscais()
        {
            return _Carregar_NFSE();
        }

        private List<clsExp_Nota_Fiscal_Servico> _Carregar_NFSE()
        {
            List<clsExp_Nota_Fiscal_Servico> lRetorno = new List<clsExp_Nota_Fiscal_Servico>();

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsExpor_Nfse");
            
            sp.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, myData_Inicial, false);
            sp.Adicionar_Parametro("@data_final", SqlDbType.DateTime, myData_Final, false);
            sp.Adicionar_Parametro("@site", SqlDbType.VarChar, myFilial_ID, false);
            

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SPR_DS);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                lRetorno = _Carregar_Campos_NFSE(sp.Retorno_DataSet);
            }

            sp = null;

            return lRetorno;
        }
    }
}
