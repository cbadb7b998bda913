/*
 * Builds an EFD ICMS/IPI SPED structure for one branch and date range. It fills the opening record
 * 0000 and its 0005 and 0100 children from the branch, optionally loads chart-of-accounts 0500
 * rows from the database, then calls the block C, D, E, H and K builders in a fixed order. Four
 * running ICMS/IPI credit totals are threaded by ref through the C, D and E builders, so later
 * blocks see what earlier ones left. Progress is reported through a static event shared by every
 * caller in the process.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Dominio.Pessoa;
using CALTARIX.Dominio.Egov;
using CALTARIX.Tabelas.Perfil.Std;
using CALTARIX.Funcoes;
using CALTARIX.Tabelas;
using CALTARIX.Tabelas.Agropecuaria;
using CALTARIX.Tabelas.Cambio.Std;
using CALTARIX.Tabelas.Complementar;
using CALTARIX.Tabelas.Entradas.Std;
using CALTARIX.Tabelas.Industrial;
using CALTARIX.Tabelas.Industrial.Apontamento_Mao_Obra;
using CALTARIX.Tabelas.Industrial.Extrusao;
using CALTARIX.Tabelas.Industrial.FabricacaoBlisteres;
using CALTARIX.Tabelas.Industrial.Fichas_Tecnicas;
using CALTARIX.Tabelas.Industrial.ItensSerieLote;
using CALTARIX.Tabelas.Industrial.Ordem_Servico;
using CALTARIX.Tabelas.Industrial.PCP;
using CALTARIX.Tabelas.Industrial.PCP.OrdemProducao;
using CALTARIX.Tabelas.Industrial.Producao_Continua;
using CALTARIX.Tabelas.Industrial.Programacao;
using CALTARIX.Tabelas.Industrial.Refiledeira;
using CALTARIX.Tabelas.Industrial.Vendas;
using CALTARIX.Tabelas.Logistica;
using CALTARIX.Tabelas.Producao;
using CALTARIX.Tabelas.Producao.CRM.Std;
using CALTARIX.Tabelas.Saidas.Std;
using CALTARIX.Tabelas.Saidas.TabelaPreco;
using CALTARIX.Tabelas.Saidas.Std.Pedidos;
using CALTARIX.Tabelas.Suprimento;
using CALTARIX.Tabelas.Transporte;
using CALTARIX.Tabelas.Vendas.Brinks;
using CALTARIX.Tabelas.Vendas.Brinks_Matriz;
using CALTARIX.Tabelas.Vendas.Fracionamento;
using CALTARIX.Tabelas.Vendas.Logistica;
using CALTARIX.Tabelas.Vendas.NFe.Historico;
using CALTARIX.Tabelas.Vendas.Romaneios;
using CALTARIX.Tabelas.Vendas.Romaneios.Carregamento_VDR.Std;
using CALTARIX.Tabelas.Vendas.Romaneios.Std;
using CALTARIX.Tabelas.Vendas.Requisicao_Mercadoria;
using CALTARIX.Tabelas.Vendas.Automacao_Vendas;
using CALTARIX.Tabelas.Vendas.Mapas;
using CALTARIX.Dominio.RH;
using System.Collections.Generic;
using CALTARIX.Conexao_e_Criptografia.Criptografia;
using CALTARIX.SPED.Std;
using CALTARIX.SPED;
using CALTARIX.Funcoes.Std;
using CALTARIX.Tabelas.Financeiro.Conta_Corrente;
using CALTARIX.Conexao_e_Criptografia.Std;
using CALTARIX.Bancario.Std;
using CALTARIX.Bancario;
using CALTARIX.Tabelas.Producao.Relatorios;
using CALTARIX.Funcoes.Std.Strings;
using CALTARIX.Tabelas.Vendas;
using CALTARIX.Tabelas.Financeiro.EVRANO_RPS;
using CALTARIX.Efeitos_de_tela.Std;
using CALTARIX.Tabelas.Consessionaria;
using CALTARIXLib.Exceptions.Exceptions.Std;
using CALTARIXLib.Exceptions.Exceptions;
using CALTARIXLib.Dominio.Protocolos;
using CALTARIXLib.Dominio.FCI;
using CALTARIX.Funcoes.Std.Internet;
using CALTARIX.Tabelas.Financeiro.Move_Cartao;
using CALTARIX.Objetos.Documentos_Eletronicos.NFe;
using CALTARIX.Excecoes.Exceptions.Std;
using CALTARIX.Bancario.CNAB;
using CALTARIX.SPED.Std.Bloco_1;
using CALTARIX.Objetos.Documentos_Eletronicos.NFSe;
using CALTARIX.Tabelas.Vendas.Pedidos;
using CALTARIX.Tabelas.Producao.CRM;
using CALTARIX.Tabelas.Vendas.Exceptions;
using CALTARIX.Funcoes.Std.Cores;
using CALTARIX.Tabelas.Industrial.PCP.ParadaMaquina;
using CALTARIX.Conexao_e_Criptografia;
using CALTARIX.FCI;
using CALTARIX.FCI.Interno.Std;
using CALTARIX.SAT.Std;
using System.Linq.Expressions;
using CALTARIX.FCI.Exceptions;
using CALTARIX.ChilkatNET;

using CALTARIX.SPED.Std.ICMS_IPI;
using CALTARIX.Exceptions.Exceptions.Vendas;
using CALTARIX.Dominio.Financeiro;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        #region Eventos
        /// <summary>
        /// Static, so one subscriber list serves every generation in the process. Handlers receive
        /// a message, the current step and the total step count. Calls that pass 0 and 0 signal a
        /// stage change without a countable step.
        /// </summary>
        public static event Status_MontaSpedEventHandler Status_MontaSped;

        /// <summary>
        /// Raises Status_MontaSped only when at least one handler is attached. The null check keeps
        /// a generation with no listeners from throwing NullReferenceException.
        /// </summary>
        protected static void OnMudanca_StatusEvent(string sMensagem, int iProgresso_Atual, int iProgresso_Total)
        {
            if (Status_MontaSped != null)
            {
                Status_MontaSped(sMensagem, iProgresso_Atual, iProgresso_Total);
            }
        }
        #endregion

        #region Montar SPED
        /// <summary>
        /// Stages run in a fixed sequence: 0000/0005/0100, optional 0500, block C, D, E, then H and
        /// K when requested. The order matters because the credit accumulators declared below are
        /// passed by ref. Block E therefore receives whatever values the C and D builders left in
        /// them.
        /// </summary>
        public static void Montar_SPED(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, string sBloco_H_CC, List<string> objInventarios, bool bUsar_CNPJ_Cod_Participante, clsICMS_IPI_Parametros_Bloco_K objBloco_K_Parametros, bool bGerar_0500, bool bInventarioConsolidado)
        {
            // Shared accumulators for credited ICMS and IPI bases and values. They start at zero,
            // and each builder that takes them by ref can change them for the builders that
            // follow.
            decimal dBaseCalculo_ICMS_Creditado, dValor_ICMS_Creditado, dBaseCalculo_IPI_Creditado, dValor_IPI_Creditado;
            dBaseCalculo_ICMS_Creditado = dValor_ICMS_Creditado = dBaseCalculo_IPI_Creditado = dValor_IPI_Creditado = 0;

            #region Bloco 0 - Abertura do Arquivo Digital e Identificação da entidade

            OnMudanca_StatusEvent("Gerando Bloco 0 - Abertura do Arquivo Digital e Identificação da entidade", 0, 0);
            // Every assignment below reads branch properties, including nested address, city and
            // accountant objects, so the branch is loaded on demand first.
            if (!objFilialEspecifica.Carregado) objFilialEspecifica.Carregar();

            // These header values are fixed for every run, whatever the branch holds: purpose code
            // Original, profile A, industrial activity and an empty SUFRAMA.
            objSped.Registro_0000.COD_FIN = Registro_0000.eCOD_FIN.Original;
            objSped.Registro_0000.DT_INI = dData_Inicio;
            objSped.Registro_0000.DT_FIN = dData_Final;
            objSped.Registro_0000.NOME = objFilialEspecifica.Razao_Social;
            objSped.Registro_0000.CNPJ = objFilialEspecifica.CNPJ;
            objSped.Registro_0000.UF = objFilialEspecifica.Endereco.Cidade.UF.Sigla;
            objSped.Registro_0000.IE = objFilialEspecifica.IE;
            objSped.Registro_0000.COD_MUN = objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
            // The municipal registration goes through Pegar_Numeros before it is stored, unlike
            // the IE above, which is copied as is.
            objSped.Registro_0000.IM = objFilialEspecifica.IM.Pegar_Numeros();
            objSped.Registro_0000.SUFRAMA = string.Empty;
            objSped.Registro_0000.IND_PERFIL = Registro_0000.eIND_PERFIL.A;
            objSped.Registro_0000.IND_ATIV = Registro_0000.eIND_ATIV.Industrial_ou_Equiparado;

            #region Bloco 0005 - Dados Complementares da entidade
            OnMudanca_StatusEvent("Gerando Bloco 0005 - Dados Complementares da entidade", 0, 0);
            objSped.Registro_0000.Registro_0001.Registro_0005.FANTASIA = objFilialEspecifica.Fantasia;
            objSped.Registro_0000.Registro_0001.Registro_0005.CEP = objFilialEspecifica.Endereco.CEP;
            objSped.Registro_0000.Registro_0001.Registro_0005.END_ = objFilialEspecifica.Endereco.Logradouro;
            objSped.Registro_0000.Registro_0001.Registro_0005.NUM = objFilialEspecifica.Endereco.Numero;
            objSped.Registro_0000.Registro_0001.Registro_0005.COMPL = objFilialEspecifica.Endereco.Complemento;
            objSped.Registro_0000.Registro_0001.Registro_0005.BAIRRO = objFilialEspecifica.Endereco.Bairro;
            objSped.Registro_0000.Registro_0001.Registro_0005.FONE = objFilialEspecifica.Telefone;
            objSped.Registro_0000.Registro_0001.Registro_0005.FAX = objFilialEspecifica.FAX;
            objSped.Registro_0000.Registro_0001.Registro_0005.EMAIL = objFilialEspecifica.Email;
            #endregion

            #region Bloco 0100 - Dados do Contabilista
            OnMudanca_StatusEvent("Gerando Bloco 0100 - Dados do Contabilista", 0, 0);
            // The accountant record is read through objFilialEspecifica.Contabilista and its
            // Endereco.Cidade. A branch without these objects would fail here with
            // NullReferenceException.
            objSped.Registro_0000.Registro_0001.Registro_0100.NOME = objFilialEspecifica.Contabilista.Nome;
            objSped.Registro_0000.Registro_0001.Registro_0100.CPF = objFilialEspecifica.Contabilista.CPF;
            objSped.Registro_0000.Registro_0001.Registro_0100.CRC = objFilialEspecifica.Contabilista.CRC;
            objSped.Registro_0000.Registro_0001.Registro_0100.CNPJ = objFilialEspecifica.Contabilista.CNPJ;
            objSped.Registro_0000.Registro_0001.Registro_0100.CEP = objFilialEspecifica.Contabilista.Endereco.CEP;
            objSped.Registro_0000.Registro_0001.Registro_0100.END_ = objFilialEspecifica.Contabilista.Endereco.Logradouro;
            objSped.Registro_0000.Registro_0001.Registro_0100.NUM = objFilialEspecifica.Contabilista.Endereco.Numero;
            objSped.Registro_0000.Registro_0001.Registro_0100.COMPL = objFilialEspecifica.Contabilista.Endereco.Complemento;
            objSped.Registro_0000.Registro_0001.Registro_0100.BAIRRO = objFilialEspecifica.Contabilista.Endereco.Bairro;
            objSped.Registro_0000.Registro_0001.Registro_0100.FONE = objFilialEspecifica.Contabilista.Fone;
            objSped.Registro_0000.Registro_0001.Registro_0100.FAX = objFilialEspecifica.Contabilista.FAX;
            objSped.Registro_0000.Registro_0001.Registro_0100.EMAIL = objFilialEspecifica.Contabilista.Email;
            objSped.Registro_0000.Registro_0001.Registro_0100.COD_MUN = objFilialEspecifica.Contabilista.Endereco.Cidade.Codigo_IBGE;
            #endregion

            // This status message is raised even when bGerar_0500 is false and no 0500 rows are
            // built.
            OnMudanca_StatusEvent("Gerando Bloco 0500 - Plano de Contas", 0, 0);
            if (bGerar_0500)
            {
                // Ordering by classification makes the 0500 records get added in account-code
                // order.
                string sSQL = "SELECT * FROM EVRANO_Plano_Contas_Contabil ORDER BY plcta_classificacao";
                DataSet objDados = new DataSet("Dados");
                objDados = objConexao.Carregar_DataSet(sSQL);

                if (objDados.Tables[0].Rows.Count > 1)
                {
                    int iProgresso = 0;
                    foreach (DataRow dr in objDados.Tables[0].Rows)
                    {
                        // The counter is pre-incremented, so the first row reports 1 of N and the
                        // last reports N of N. With 40 accounts, the final event is (…, 40, 40).
                        OnMudanca_StatusEvent("Gerando Bloco 0500 - Plano de Contas", ++iProgresso, objDados.Tables[0].Rows.Count);
                        Registro_0500 objRegistro_Temp = new Registro_0500();
                        objRegistro_Temp.COD_CTA = dr["plcta_classificacao"].ToString();
                        // The raw column value is cast straight to the enum. That unboxing works
                        // only if the column holds the enum's underlying type. A stored value of 1
                        // becomes the enum member whose numeric value is 1, whether or not such a
                        // member is named.
                        objRegistro_Temp.COD_NAT_CC = (Registro_0500.eNatureza_Conta_Contabil)dr["plcta_plcnt_id"];
                        objRegistro_Temp.DT_ALT = Convert.ToDateTime(dr["plcta_data_alteracao"]);
                        // "S" maps to synthetic and "A" to analytic. Any other text, including
                        // null converted to an empty string, leaves IND_CTA at its default value.
                        if (dr["plcta_analitico_sintetico"].ToString() == "S")
                        {
                            objRegistro_Temp.IND_CTA = Registro_0500.eIndicador_Tipo_Conta.S;
                        }
                        else if (dr["plcta_analitico_sintetico"].ToString() == "A")
                        {
                            objRegistro_Temp.IND_CTA = Registro_0500.eIndicador_Tipo_Conta.A;
                        }
                        // Unboxing cast: the column must come back as a boxed int. A decimal,
                        // short or DBNull value throws InvalidCastException and aborts the whole
                        // generation.
                        objRegistro_Temp.NIVEL = (int)dr["plcta_nivel"];
                        objRegistro_Temp.NOME_CTA = dr["plcta_nome"].ToString();
                        objSped.Registro_0000.Registro_0001.Registros_0500.Add(objRegistro_Temp);
                    }
                }
                // The DataSet is disposed only after all rows have been copied into Registro_0500
                // objects. The records keep plain strings and values, not DataRow references.
                objDados.Dispose();
            }
            #endregion

            #region Bloco C - NF - Entrada e Saidas
            // Third-party (incoming) invoices are processed only when entries are requested. The
            // four accumulators receive their first contributions here.
            if (bGerar_Entradas) MontaSped_Bloco_C_NF_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, ref dBaseCalculo_ICMS_Creditado, ref dValor_ICMS_Creditado, ref dBaseCalculo_IPI_Creditado, ref dValor_IPI_Creditado, bUsar_CNPJ_Cod_Participante);

            // The own-invoice builder is called on every run. The entry, exit and sales-only flags
            // are passed along, and it receives the accumulators as left by the third-party step.
            MontaSped_Bloco_C_NF_Propria(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, ref dBaseCalculo_ICMS_Creditado, ref dValor_ICMS_Creditado, ref dBaseCalculo_IPI_Creditado, ref dValor_IPI_Creditado, bUsar_CNPJ_Cod_Participante);
            #endregion

            // Block D receives only the ICMS and IPI value accumulators, not the bases. It also
            // gets the COD_VER already present on Registro_0000, which this method never sets.
            MontaSped_Bloco_D(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, ref dValor_ICMS_Creditado, ref dValor_IPI_Creditado, bUsar_CNPJ_Cod_Participante, objSped.Registro_0000.COD_VER);
            
            // Block E runs after C and D so that it gets all four totals in their final state.
            MontaSped_Bloco_E(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, ref dBaseCalculo_ICMS_Creditado, ref dValor_ICMS_Creditado, ref dBaseCalculo_IPI_Creditado, ref dValor_IPI_Creditado, bUsar_CNPJ_Cod_Participante);

            // The inventory block is built only when at least one inventory identifier is
            // supplied. A null list throws NullReferenceException on Count.
            if (objInventarios.Count > 0) MontaSped_Bloco_H(objConexao, objSped, objFilialEspecifica, sBloco_H_CC, objInventarios, bUsar_CNPJ_Cod_Participante, bInventarioConsolidado);

            // Block K runs only when its parameter object asks for it. It takes no part in the
            // credit accumulators, so its position after E does not affect them.
            if (objBloco_K_Parametros.Gerar_Bloco_K) Gerar_Sped_Bloco_K(objConexao, objSped, dData_Inicio, dData_Final, objBloco_K_Parametros, bUsar_CNPJ_Cod_Participante);
        }
        #endregion

        #region Private - funções 2ª fase

        private static void MontaSped_Bloco_B(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped)
        {

        }

        #endregion
    }
}
