/*
 * Fills an EFD ICMS/IPI SPED object for one branch and period, reporting progress through a static
 * event as it goes. It writes the opening registers 0000, 0005 and 0100 from the branch and its
 * accountant, and can add 0500 chart-of-accounts records read from the database. It then hands the
 * same object to the block builders in a fixed order: C for third-party invoices, C for own
 * invoices, then D, E, H and K. Four running totals are passed by reference through the C, D and E
 * builders, so each builder starts from the values the earlier ones left.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using System.Data;
using System.Data.SqlTypes;
using CALTARIX.Funcoes;
using CALTARIX.SPED.Std;

namespace BriveVan.Objetos.SPED
{
	public partial class ICMS_IPI
	{
		/// <summary>
		/// Static, so every subscriber receives progress from any build in the process, not just
		/// the caller's.
		/// </summary>
		public static event Status_MontaSpedEventHandler Status_MontaSped;
		protected static void OnMudanca_StatusEvent(string sMensagem, int iProgresso_Atual, int iProgresso_Total)
		{
			// Without this check, raising the event with no subscriber would throw
			// NullReferenceException.
			if (ICMS_IPI.Status_MontaSped != null)
			{
				ICMS_IPI.Status_MontaSped(sMensagem, iProgresso_Atual, iProgresso_Total);
			}
		}
		/// <summary>
		/// Reads the branch's address, city, state and accountant without null checks, so all of
		/// them must be present. The inventory list and the Block K parameters must also be
		/// non-null.
		/// </summary>
		public static void Montar_SPED(ConexaoSqlClient objConexao, 
            EFD_ICMS_IPI objSped, 
            clsFilial objFilialEspecifica, 
            DateTime dData_Inicio, 
            DateTime dData_Final, 
            bool bGerar_Entradas,
            bool bGerar_Saidas, 
            bool bApenas_Vendas, 
            string sBloco_H_CC, 
            List<string> objInventarios, 
            bool bUsar_CNPJ_Cod_Participante, 
            clsICMS_IPI_Parametros_Bloco_K objBloco_K_Parametros, 
            bool bGerar_0500, 
            bool bInventarioConsolidado)
		{
			// Accumulators shared by reference with the block builders. Block D receives only the
			// substitution and reduction totals, while Block E receives all four after the C and D
			// builders have run.
			decimal bICMS_Retido = 0;
            decimal bICMS_Subistituicao = 0;
		    decimal bVlr_Contabil = 0;
            decimal bValorReducao = 0;
            OnMudanca_StatusEvent("Gerando Bloco 0 - Abertura do Arquivo Digital e Identificação da entidade", 0, 0);

			// Every register below reads branch data, so the branch is loaded first if it has not
			// been loaded yet.
			if (!objFilialEspecifica.Carregado)
			{
				objFilialEspecifica.Carregar();
			}

			// These fields are fixed whatever the input: original remittance, profile A,
			// industrial activity and an empty SUFRAMA.
			objSped.Registro_0000.COD_FIN = CALTARIX.SPED.Std.ICMS_IPI.Registro_0000.eCOD_FIN.Remessa_Arquivo_Original;
			objSped.Registro_0000.DT_INI = dData_Inicio;
			objSped.Registro_0000.DT_FIN = dData_Final;
			objSped.Registro_0000.NOME = objFilialEspecifica.Razao_Social;
			
			objSped.Registro_0000.CNPJ = objFilialEspecifica.CNPJ;
			objSped.Registro_0000.UF = objFilialEspecifica.Endereco.Cidade.UF.Sigla;
			objSped.Registro_0000.IE = objFilialEspecifica.IE;
			objSped.Registro_0000.COD_MUN = objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
			// Only the digits of the municipal registration are kept.
			objSped.Registro_0000.IM = CALTARIX.Funcoes.Texto.Pegar_Numeros(objFilialEspecifica.IM);
            
			objSped.Registro_0000.SUFRAMA = System.String.Empty;
			objSped.Registro_0000.IND_PERFIL = CALTARIX.SPED.Std.ICMS_IPI.Registro_0000.eIND_PERFIL.Perfil_A;
			objSped.Registro_0000.IND_ATIV = CALTARIX.SPED.Std.ICMS_IPI.Registro_0000.eIND_ATIV.Industrial_ou_Equiparado_a_Industrial;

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
			OnMudanca_StatusEvent("Gerando Bloco 0100 - Dados do Contabilista", 0, 0);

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
			OnMudanca_StatusEvent("Gerando Bloco 0500 - Plano de Contas", 0, 0);
			// The 0500 status message is sent even when this flag is off and no 0500 records are
			// built.
			if (bGerar_0500)
			{
				string cSQL = "SELECT * FROM EVRANO_Plano_Contas_Contabil ORDER BY plcta_classificacao";
				DataSet rsPlano_Contas = new DataSet();
                rsPlano_Contas = objConexao.Carregar_DataSet(cSQL);
				
                if (rsPlano_Contas.Tables[0].Rows.Count > 1)
				{
					int I = 0;
					foreach (DataRow oReg in rsPlano_Contas.Tables[0].Rows)
					{
						// `I = I + 1` increments before reporting, so three rows report 1/3, 2/3
						// and 3/3.
						OnMudanca_StatusEvent("Gerando Bloco 0500 - Plano de Contas", I = I + 1, rsPlano_Contas.Tables[0].Rows.Count);

						var Registro_0500 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0500();
                        Registro_0500.COD_CTA = oReg["plcta_classificacao"].ToString();
						// These direct casts unbox the column value, so they need a stored int. A
						// different stored type or DBNull throws InvalidCastException.
						Registro_0500.COD_NAT_CC = (CALTARIX.SPED.Std.ICMS_IPI.Registro_0500.eNatureza_Conta_Contabil)oReg["plcta_plcnt_id"];
						Registro_0500.DT_ALT = Convert.ToDateTime(oReg["plcta_data_alteracao"]);

						// A value other than "S" or "A" leaves IND_CTA at whatever the register
						// held when it was created.
						if (oReg["plcta_analitico_sintetico"].ToString() == "S")
							Registro_0500.IND_CTA = CALTARIX.SPED.Std.ICMS_IPI.Registro_0500.eIndicador_Tipo_Conta.S;
						else if (oReg["plcta_analitico_sintetico"].ToString() == "A")
							Registro_0500.IND_CTA = CALTARIX.SPED.Std.ICMS_IPI.Registro_0500.eIndicador_Tipo_Conta.A;
						Registro_0500.NIVEL = (int)oReg["plcta_nivel"];
						Registro_0500.NOME_CTA = oReg["plcta_nome"].ToString();

                        objSped.Registro_0000.Registro_0001.Registros_0500.Add(Registro_0500);
					}
				}
				// The 0500 records hold copied strings and values, so the DataSet is no longer
				// needed once they are built.
				rsPlano_Contas.Dispose();
			}
            // Considerar Entradas
			if (bGerar_Entradas)
			{
				// Third-party invoices are read only when entries are requested. The own-invoice
				// builder below is always called and applies the entry, exit and sales-only flags
				// itself.
				MontaSped_Bloco_C_NF_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, ref bICMS_Retido, ref bICMS_Subistituicao, ref bVlr_Contabil, ref bValorReducao, bUsar_CNPJ_Cod_Participante);
			}
			MontaSped_Bloco_C_NF_Propria(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, ref bICMS_Retido, ref bICMS_Subistituicao, ref bVlr_Contabil, ref bValorReducao, bUsar_CNPJ_Cod_Participante);
            // Passes the layout version already held in Registro_0000. This method never sets it,
            // so it is whatever the caller put there.
            MontaSped_Bloco_D(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, ref bICMS_Subistituicao, ref bValorReducao, bUsar_CNPJ_Cod_Participante, objSped.Registro_0000.COD_VER);
            // Runs after Blocks C and D so that it receives their accumulated totals.
            MontaSped_Bloco_E(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, ref bICMS_Retido, ref bICMS_Subistituicao, ref bVlr_Contabil, ref bValorReducao, bUsar_CNPJ_Cod_Participante);
			// The inventory block is built only when at least one inventory is listed.
			if (objInventarios.Count > 0)
			{
				MontaSped_Bloco_H(objConexao, objSped, objFilialEspecifica, sBloco_H_CC, objInventarios, bUsar_CNPJ_Cod_Participante, bInventarioConsolidado);
			}
			// Block K is built only when its own parameters ask for it.
			if (objBloco_K_Parametros.Gerar_Bloco_K)
			{
				Gerar_Sped_Bloco_K(objConexao, objSped, dData_Inicio, dData_Final, objBloco_K_Parametros, bUsar_CNPJ_Cod_Participante);
			}
		}
		private static void MontaSped_Bloco_B(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped)
		{
		}
	}
}
