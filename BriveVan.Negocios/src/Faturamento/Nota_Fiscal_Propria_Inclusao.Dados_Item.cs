/*
 * Links the tax calculation of each item on a note being built to the screen that edits one item.
 * Objeto_Item finds an Item_Nota in myItens by sequence and copies its Calculo results, plus the
 * item's own fields, into a new in-memory clsNota_Fiscal_Propria_Item with an IBS/CBS child.
 * Aplicar_Dados_Item and Trocar_Produto_Item work in the other direction. They write screen values
 * back onto the Item_Nota, either as informed overrides through _Campo and _CFOP or as plain item
 * fields, and then call _Invalidar_Calculo. _Texto_Tela gives one text form, so screen, calculated
 * and suggested values can be compared.
 */
using System;
using System.Globalization;
using System.Linq;
using CALTARIX.Exceptions;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento
{
    public partial class Nota_Fiscal_Propria_Inclusao : ClasseBaseConexao, IVenda_Duplicatas_Edicao
    {
        /// <summary>
        /// Returns null when no item has this sequence or the item has no Calculo yet, so the note
        /// must be calculated before the object can be built. Tax amounts come from the Saida_
        /// fields of the calculation. Import, retained ST, return and referenced-document data come
        /// directly from the Item_Nota.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Objeto_Item(int iSequencia)
        {
            // If sequences repeat, only the first matching item is used.
            Item_Nota i = myItens.FirstOrDefault(Item_Nota => Item_Nota.Sequencia == iSequencia);
            if (i == null || i.Calculo == null)
            {
                return null;
            }

            Calculo_Tributario_Item z = i.Calculo;
            // The product may be null. Each use below goes through ?., so a missing product gives
            // an empty code, description and CEST instead of an exception.
            clsProduto p = z.Produto;

            clsNota_Fiscal_Propria_Item r = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
            // The arguments are positional and must match the parameter order of
            // Preencher_Em_Memoria. One of them is passed as string.Empty.
            r.Preencher_Em_Memoria(
                p,
                p?.Unidade_Medida_ID,
                z.CFOP,
                z.CST_Origem,
                z.CST_ICMS,
                z.CSOSN,
                z.CST_IPI,
                z.CST_PIS,
                z.CST_COFINS,
                string.Empty,
                z.Lei_Transparencia_Aliquota_Municipal,
                z.Lei_Transparencia_Aliquota_Estadual,
                z.Lei_Transparencia_Aliquota_Federal);

            r.Codigo = (p?.Codigo ?? string.Empty).Trim();
            // A description typed on the item takes priority. Only a blank one falls back to the
            // product's description, trimmed.
            r.Descricao = string.IsNullOrWhiteSpace(i.Descricao) ? (p?.Descricao ?? string.Empty).Trim() : i.Descricao.Trim();
            r.Descricao_Tecnica = i.Descricao_Tecnica ?? string.Empty;
            r.Quantidade = i.Quantidade;
            r.Valor_Unitario = i.Unitario;
            r.Item_Entra_Total_Nota = i.Soma_No_Total_NF;
            // CEST treats null and empty differently. Null, which Trocar_Produto_Item sets, means
            // look the code up on the product. An empty string, which Aplicar_Dados_Item can
            // store, is kept as empty with no fallback.
            r.CEST = i.CEST == null ? (p?.Pesquisar_Codigo_CEST(false) ?? string.Empty).Trim() : i.CEST.Trim();
            r.NFE_infAdProd_Usuario = i.InfAdProd_Usuario ?? string.Empty;
            r.Numero_Pedido_Cliente = i.Pedido_Cliente ?? string.Empty;
            r.Posicao_Pedido_Compra_Cliente = i.Item_Pedido_Cliente ?? string.Empty;

            r.ICMS_Aliquota = z.ICMS_Aliquota;
            // The calculation holds the percentage of the base that is kept, while the item holds
            // the reduction. For example, a kept base of 60 gives a reduction of 40, and 100 gives
            // 0.
            r.ICMS_Reducao_Aliquota = 100 - z.ICMS_BaseCalculo_Aliquota;
            r.IVA = z.IVA_Aliquota_Original;
            r.ICMS_BC_Valor = z.Saida_ICMS_BC_Valor;
            r.ICMS_Valor = z.Saida_ICMS_Valor;

            r.ICMS_pFCP = z.ICMS_pFCP;
            r.ICMS_vBCFCP = z.Saida_ICMS_vBCFCP;
            r.ICMS_vFCP = z.Saida_ICMS_vFCP;
            r.ICMS_pICMSST = z.ICMS_pICMSST;
            r.ICMS_ST_BC_Valor = z.Saida_ICMS_BC_ST_Valor;
            r.ICMS_ST_Valor = z.Saida_ICMS_ST_Valor;
            r.ICMS_pFCPST = z.ICMS_pFCPST;
            r.ICMS_vBCFCPST = z.Saida_ICMS_vBCFCPST;
            r.ICMS_vFCPST = z.Saida_ICMS_vFCPST;
            r.ICMS_Valor_Desoneracao = z.Saida_Desoneracao_ZFM_ICMS;

            r.ICMS_DIFAL_vBCUFDest = z.Saida_ICMS_Partilha_vBCUFDest;
            r.ICMS_DIFAL_pFCPUFDest = z.ICMS_Partilha_pFCPUFDest;
            r.ICMS_DIFAL_pICMSUFDest = z.ICMS_Partilha_pICMSUFDest;
            r.ICMS_DIFAL_pICMSInter = z.ICMS_Partilha_pICMSInter;
            r.ICMS_DIFAL_pICMSInterPart = z.ICMS_Partilha_pICMSInterPart;
            r.ICMS_DIFAL_vFCPUFDest = z.Saida_ICMS_Partilha_vFCPUFDest;
            r.ICMS_DIFAL_vICMSUFDest = z.Saida_ICMS_Partilha_vICMSUFDest;
            r.ICMS_DIFAL_vICMSUFRemet = z.Saida_ICMS_Partilha_vICMSUFRemet;
            r.cBenef = z.cBenef ?? string.Empty;
            // A blank motive falls back to _Motivo_Desoneracao_Padrao, which queries the movement
            // type each time this runs.
            r.NFE_motDesICMS = string.IsNullOrWhiteSpace(i.ICMS_Motivo_Desoneracao) ? _Motivo_Desoneracao_Padrao() : i.ICMS_Motivo_Desoneracao.Trim();
            r.ICMS_vBCSTRet = i.ICMS_vBCSTRet;
            r.ICMS_pST = i.ICMS_pST;
            r.ICMS_vICMSSTRet = i.ICMS_vICMSSTRet;

            r.IPI_Aliquota = z.IPI_Aliquota;
            r.IPI_Valor = z.Saida_IPI_Valor;
            r.IPI_qUnid = z.IPI_qUnid;
            r.IPI_vUnid = z.IPI_vUnid;
            r.CENQ_IPI = z.CENQ_IPI ?? string.Empty;
            r.ImpostoDevol_pDevol = i.IPI_pDevol;
            r.ImpostoDevol_vIPIDevol = i.IPI_vIPIDevol;

            r.ISS_Aliquota = z.ISS_Aliquota;
            r.PIS_Aliquota = z.PIS_Aliquota;
            r.PIS_BC_Valor = z.Saida_PIS_BC_Valor;
            r.PIS_Valor = z.Saida_PIS_Valor;
            r.COFINS_Aliquota = z.COFINS_Aliquota;
            r.COFINS_BC_Valor = z.Saida_COFINS_BC_Valor;
            r.COFINS_Valor = z.Saida_COFINS_Valor;

            r.II_Valor_Aduaneiro = i.II_Valor_Aduaneiro;
            r.II_BC_Valor = i.II_BC_Valor;
            r.II_Valor_Despesas_Aduaneiras = i.II_Valor_Despesas_Aduaneiras;
            r.II_Valor_IOF = i.II_Valor_IOF;
            r.II_Valor = i.II_Valor;
            // A blank or unparsable FCI number becomes Guid.Empty instead of raising an error.
            r.Numero_FCI = Guid.TryParse((i.Numero_FCI ?? string.Empty).Trim(), out Guid g) ? g : Guid.Empty;
            r.DFe_Referenciado_Chave_Acesso = i.DFe_Referenciado_Chave ?? string.Empty;
            // The referenced item number is stored as text on the item. For example, " 3 " gives
            // 3, while "" or "abc" gives int.MinValue.
            r.DFe_Referenciado_nItem = int.TryParse((i.DFe_Referenciado_nItem ?? string.Empty).Trim(), out int x) ? x : int.MinValue;

            // The IBS/CBS child is always created and attached. Its CST object is set only when
            // the calculation has a non-blank CST.
            clsNota_Fiscal_Propria_Item_IBS_CBS ibs = new clsNota_Fiscal_Propria_Item_IBS_CBS(mySessao, myConexao);
            if (!string.IsNullOrWhiteSpace(z.IBSCBS_CST))
            {
                ibs.CST = new BriveVan.Objetos.SPED.clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao) { ID = z.IBSCBS_CST.Trim() };
            }

            ibs.cClassTrib = (z.IBSCBS_cClassTrib ?? string.Empty).Trim();
            ibs.gIBSCBS_vBC = z.Saida_IBSCBS_vBC;
            ibs.gIBSCBS_gIBSUF_pIBSUF = z.IBSCBS_pIBSUF;
            ibs.gIBSCBS_gIBSUF_vIBSUF = z.Saida_IBSCBS_vIBSUF;
            // The state and municipal reductions both take IBSCBS_pRedIBS, while the CBS reduction
            // takes IBSCBS_pRedCBS.
            ibs.gIBSCBS_gIBSUF_gRed_pRedAliq = z.IBSCBS_pRedIBS;
            ibs.gIBSCBS_gIBSUF_gRed_pAliqEfet = z.IBSCBS_gIBSUF_gRed_pAliqEfet;
            ibs.gIBSCBS_gIBSMun_pIBSMun = z.IBSCBS_pIBSMun;
            ibs.gIBSCBS_gIBSMun_vIBSMun = z.Saida_IBSCBS_vIBSMun;
            ibs.gIBSCBS_gIBSMun_gRed_pRedAliq = z.IBSCBS_pRedIBS;
            ibs.gIBSCBS_gIBSMun_gRed_pAliqEfet = z.IBSCBS_gIBSMun_gRed_pAliqEfet;
            ibs.gIBSCBS_gCBS_pCBS = z.IBSCBS_pCBS;
            ibs.gIBSCBS_gCBS_vCBS = z.Saida_IBSCBS_vCBS;
            ibs.gIBSCBS_gCBS_gRed_pRedAliq = z.IBSCBS_pRedCBS;
            ibs.gIBSCBS_gCBS_gRed_pAliqEfet = z.IBSCBS_gCBS_gRed_pAliqEfet;

            // The regular-taxation group is filled only when both its CST and its classification
            // are non-blank. Otherwise those properties keep the values the new object starts
            // with.
            if (!string.IsNullOrWhiteSpace(z.IBSCBS_gTribRegular_CSTReg)
                && !string.IsNullOrWhiteSpace(z.IBSCBS_gTribRegular_cClassTribReg))
            {
                ibs.gIBSCBS_gTribRegular_CSTReg = z.IBSCBS_gTribRegular_CSTReg.Trim();
                ibs.gIBSCBS_gTribRegular_cClassTribReg = z.IBSCBS_gTribRegular_cClassTribReg.Trim();
                ibs.gIBSCBS_gTribRegular_pAliqEfetRegIBSUF = z.IBSCBS_gTribRegular_pAliqEfetRegIBSUF;
                ibs.gIBSCBS_gTribRegular_vTribRegIBSUF = z.Saida_IBSCBS_gTribRegular_vTribRegIBSUF;
                ibs.gIBSCBS_gTribRegular_pAliqEfetRegIBSMun = z.IBSCBS_gTribRegular_pAliqEfetRegIBSMun;
                ibs.gIBSCBS_gTribRegular_vTribRegIBSMun = z.Saida_IBSCBS_gTribRegular_vTribRegIBSMun;
                ibs.gIBSCBS_gTribRegular_pAliqEfetRegCBS = z.IBSCBS_gTribRegular_pAliqEfetRegCBS;
                ibs.gIBSCBS_gTribRegular_vTribRegCBS = z.Saida_IBSCBS_gTribRegular_vTribRegCBS;
            }

            r.IBS_CBS = ibs;

            return r;
        }

        /// <summary>
        /// Returns an exception instead of throwing one. It returns null on success, a
        /// MensagemInformativa_Exception when the item is missing or not calculated, or any
        /// exception caught while applying. When dAbertura (the values as the screen opened) is
        /// given, only fields whose screen text changed since then are applied. Without it, every
        /// field is applied.
        /// </summary>
        public System.Exception Aplicar_Dados_Item(
            int iSequencia,
            Nota_Fiscal_Propria_Item_Gravacao.Dados d,
            Nota_Fiscal_Propria_Item_Gravacao.Dados dAbertura = null)
        {
            try
            {
                Item_Nota i = myItens.FirstOrDefault(Item_Nota => Item_Nota.Sequencia == iSequencia);
                if (i == null)
                {
                    return new MensagemInformativa_Exception(string.Format("O item {0} não foi encontrado.", iSequencia));
                }

                // Sugerido is required as well as Calculo, because _Campo and _CFOP compare each
                // screen value with both.
                if (i.Calculo == null || i.Sugerido == null)
                {
                    return new MensagemInformativa_Exception("Calcule a nota antes de alterar os tributos do item.");
                }

                bool bD = dAbertura != null;
                // f compares the text from _Texto_Tela, so 18 and 18.00 count as unchanged. With
                // no dAbertura, f is always true.
                Func<object, object, bool> f = (oT, oD) => !bD || (_Texto_Tela(oT) != _Texto_Tela(oD));

                // Rates and classification codes go through _Campo, which stores an override,
                // removes one, or does nothing for each field.
                if (f(d.ICMS_Aliquota, dAbertura?.ICMS_Aliquota)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_Aliquota, d.ICMS_Aliquota);
                if (f(d.ICMS_Base_Percentual, dAbertura?.ICMS_Base_Percentual)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_BaseCalculo_Aliquota, d.ICMS_Base_Percentual);
                if (f(d.IVA, dAbertura?.IVA)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IVA_Aliquota, d.IVA);
                if (f(d.IPI_Aliquota, dAbertura?.IPI_Aliquota)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IPI_Aliquota, d.IPI_Aliquota);
                if (f(d.ISS_Aliquota, dAbertura?.ISS_Aliquota)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ISS_Aliquota, d.ISS_Aliquota);
                if (f(d.PIS_Aliquota, dAbertura?.PIS_Aliquota)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.PIS_Aliquota, d.PIS_Aliquota);
                if (f(d.COFINS_Aliquota, dAbertura?.COFINS_Aliquota)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.COFINS_Aliquota, d.COFINS_Aliquota);
                if (f(d.CST_ICMS_Origem, dAbertura?.CST_ICMS_Origem)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.CST_Origem, d.CST_ICMS_Origem);
                if (f(d.CST_ICMS, dAbertura?.CST_ICMS)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.CST_ICMS, d.CST_ICMS);
                if (f(d.CSOSN, dAbertura?.CSOSN)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.CSOSN, d.CSOSN);
                if (f(d.CST_IPI, dAbertura?.CST_IPI)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.CST_IPI, d.CST_IPI);
                if (f(d.IPI_cEnq, dAbertura?.IPI_cEnq)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.CENQ_IPI, d.IPI_cEnq);
                if (f(d.CST_PIS, dAbertura?.CST_PIS)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.CST_PIS, d.CST_PIS);
                if (f(d.CST_COFINS, dAbertura?.CST_COFINS)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.CST_COFINS, d.CST_COFINS);
                if (f(d.cBenef, dAbertura?.cBenef)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.cBenef, d.cBenef);
                if (f(d.IBSCBS_CST, dAbertura?.IBSCBS_CST)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IBSCBS_CST, d.IBSCBS_CST);
                if (f(d.IBSCBS_cClassTrib, dAbertura?.IBSCBS_cClassTrib)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IBSCBS_cClassTrib, d.IBSCBS_cClassTrib);
                // CFOP uses _CFOP instead of _Campo, because informing it also needs the
                // classification description.
                if (f(d.CFOP, dAbertura?.CFOP)) _CFOP(i, d.CFOP);

                // Bases and amounts follow the same override rules as the rates above.
                if (f(d.ICMS_BC_Valor, dAbertura?.ICMS_BC_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_Base, d.ICMS_BC_Valor);
                if (f(d.ICMS_Valor, dAbertura?.ICMS_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_Valor, d.ICMS_Valor);
                if (f(d.ICMS_vBCFCP, dAbertura?.ICMS_vBCFCP)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_vBCFCP, d.ICMS_vBCFCP);
                if (f(d.ICMS_vFCP, dAbertura?.ICMS_vFCP)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_vFCP, d.ICMS_vFCP);
                if (f(d.ICMS_ST_BC_Valor, dAbertura?.ICMS_ST_BC_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_ST_Base, d.ICMS_ST_BC_Valor);
                if (f(d.ICMS_ST_Valor, dAbertura?.ICMS_ST_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_ST_Valor, d.ICMS_ST_Valor);
                if (f(d.ICMS_vBCFCPST, dAbertura?.ICMS_vBCFCPST)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_vBCFCPST, d.ICMS_vBCFCPST);
                if (f(d.ICMS_vFCPST, dAbertura?.ICMS_vFCPST)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.ICMS_vFCPST, d.ICMS_vFCPST);
                if (f(d.IPI_Valor, dAbertura?.IPI_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IPI_Valor, d.IPI_Valor);
                if (f(d.PIS_BC_Valor, dAbertura?.PIS_BC_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.PIS_Base, d.PIS_BC_Valor);
                if (f(d.PIS_Valor, dAbertura?.PIS_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.PIS_Valor, d.PIS_Valor);
                if (f(d.COFINS_BC_Valor, dAbertura?.COFINS_BC_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.COFINS_Base, d.COFINS_BC_Valor);
                if (f(d.COFINS_Valor, dAbertura?.COFINS_Valor)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.COFINS_Valor, d.COFINS_Valor);
                if (f(d.IBSCBS_vBC, dAbertura?.IBSCBS_vBC)) _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IBSCBS_Base, d.IBSCBS_vBC);

                // The IBS state, IBS municipal and CBS groups may be missing from d, and a null
                // group is skipped even without dAbertura. A null group in dAbertura compares as
                // empty text, so any non-empty value counts as changed.
                if (d.IBS_UF != null && f(d.IBS_UF.Valor, dAbertura?.IBS_UF?.Valor))
                {
                    _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vIBSUF, d.IBS_UF.Valor);
                }

                if (d.IBS_Mun != null && f(d.IBS_Mun.Valor, dAbertura?.IBS_Mun?.Valor))
                {
                    _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vIBSMun, d.IBS_Mun.Valor);
                }

                if (d.CBS != null && f(d.CBS.Valor, dAbertura?.CBS?.Valor))
                {
                    _Campo(i, Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vCBS, d.CBS.Valor);
                }

                // From here on, fields are plain item data, not calculation overrides. They are
                // written directly onto the Item_Nota, with text trimmed and null stored as empty.
                if (f(d.Descricao_Tecnica, dAbertura?.Descricao_Tecnica))
                {
                    i.Descricao_Tecnica = (d.Descricao_Tecnica ?? string.Empty).Trim();
                }

                if (f(d.InfAdProd_Usuario, dAbertura?.InfAdProd_Usuario))
                {
                    i.InfAdProd_Usuario = (d.InfAdProd_Usuario ?? string.Empty).Trim();
                }

                if (f(d.CEST, dAbertura?.CEST))
                {
                    i.CEST = (d.CEST ?? string.Empty).Trim();
                }

                // The flag is compared through its text form, so only a change between True and
                // False is applied.
                if (f(d.Entra_Total_Nota, dAbertura?.Entra_Total_Nota))
                {
                    i.Soma_No_Total_NF = d.Entra_Total_Nota;
                }

                if (f(d.Pedido_Cliente, dAbertura?.Pedido_Cliente))
                {
                    i.Pedido_Cliente = (d.Pedido_Cliente ?? string.Empty).Trim();
                }

                if (f(d.Item_Pedido_Cliente, dAbertura?.Item_Pedido_Cliente))
                {
                    i.Item_Pedido_Cliente = (d.Item_Pedido_Cliente ?? string.Empty).Trim();
                }

                if (f(d.ICMS_Motivo_Desoneracao, dAbertura?.ICMS_Motivo_Desoneracao))
                {
                    string m = (d.ICMS_Motivo_Desoneracao ?? string.Empty).Trim();
                    // A changed motive is stored unless it would only record the default. If the
                    // item has no motive yet and the new one equals _Motivo_Desoneracao_Padrao,
                    // nothing is stored, so the item keeps following the movement type's default.
                    // Once a motive is stored, any later change is stored, including the default.
                    if (!string.IsNullOrWhiteSpace(i.ICMS_Motivo_Desoneracao) || m != _Motivo_Desoneracao_Padrao())
                    {
                        i.ICMS_Motivo_Desoneracao = m;
                    }
                }

                if (f(d.ICMS_vBCSTRet, dAbertura?.ICMS_vBCSTRet))
                {
                    i.ICMS_vBCSTRet = d.ICMS_vBCSTRet;
                }

                if (f(d.ICMS_pST, dAbertura?.ICMS_pST))
                {
                    i.ICMS_pST = d.ICMS_pST;
                }

                if (f(d.ICMS_vICMSSTRet, dAbertura?.ICMS_vICMSSTRet))
                {
                    i.ICMS_vICMSSTRet = d.ICMS_vICMSSTRet;
                }

                if (f(d.II_Valor_Aduaneiro, dAbertura?.II_Valor_Aduaneiro))
                {
                    i.II_Valor_Aduaneiro = d.II_Valor_Aduaneiro;
                }

                if (f(d.II_BC_Valor, dAbertura?.II_BC_Valor))
                {
                    i.II_BC_Valor = d.II_BC_Valor;
                }

                if (f(d.II_Valor_Despesas_Aduaneiras, dAbertura?.II_Valor_Despesas_Aduaneiras))
                {
                    i.II_Valor_Despesas_Aduaneiras = d.II_Valor_Despesas_Aduaneiras;
                }

                if (f(d.II_Valor_IOF, dAbertura?.II_Valor_IOF))
                {
                    i.II_Valor_IOF = d.II_Valor_IOF;
                }

                if (f(d.II_Valor, dAbertura?.II_Valor))
                {
                    i.II_Valor = d.II_Valor;
                }

                if (f(d.pDevol, dAbertura?.pDevol))
                {
                    i.IPI_pDevol = d.pDevol;
                }

                if (f(d.vIPIDevol, dAbertura?.vIPIDevol))
                {
                    i.IPI_vIPIDevol = d.vIPIDevol;
                }

                if (f(d.Numero_FCI, dAbertura?.Numero_FCI))
                {
                    i.Numero_FCI = (d.Numero_FCI ?? string.Empty).Trim();
                }

                if (f(d.DFe_Referenciado_Chave, dAbertura?.DFe_Referenciado_Chave))
                {
                    i.DFe_Referenciado_Chave = (d.DFe_Referenciado_Chave ?? string.Empty).Trim();
                }

                if (f(d.DFe_Referenciado_nItem, dAbertura?.DFe_Referenciado_nItem))
                {
                    i.DFe_Referenciado_nItem = (d.DFe_Referenciado_nItem ?? string.Empty).Trim();
                }

                // Runs only after every field has been applied, so one invalidation covers all
                // edits in this call.
                _Invalidar_Calculo();
                return null;
            }
            catch (Exception z)
            {
                // Any failure, such as a conversion error in _Campo, is returned instead of
                // thrown. Fields applied before the failure stay applied, because nothing is
                // rolled back.
                return z;
            }
        }

        /// <summary>
        /// Replaces the product code of an item. An identical code after trimming does nothing and
        /// leaves the calculation as it is. A new code clears the informed overrides and the data
        /// tied to the old product (description, CEST, lots, mask, price list, list price and
        /// discount), then invalidates the calculation.
        /// </summary>
        public System.Exception Trocar_Produto_Item(int iSequencia, string sProduto)
        {
            Item_Nota i = myItens.FirstOrDefault(Item_Nota => Item_Nota.Sequencia == iSequencia);

            if (i == null)
            {
                return new MensagemInformativa_Exception(string.Format("O item {0} não está na nota.", iSequencia));
            }

            sProduto = (sProduto ?? string.Empty).Trim();
            if (sProduto == string.Empty)
            {
                return new MensagemInformativa_Exception("Escolha o produto.");
            }

            // This is an exact, case-sensitive comparison of the trimmed code.
            if (sProduto == i.Produto)
            {
                return null;
            }

            i.Produto = sProduto;
            i.Remover_Informados();
            // Null description and CEST make Objeto_Item fall back to the new product's values.
            i.Descricao = null;
            i.CEST = null;
            i.Lotes.Clear();
            i.Mascara = null;
            i.Lista_Preco = null;
            i.Preco_Lista = decimal.Zero;
            i.Desconto_Percentual = decimal.Zero;
            _Invalidar_Calculo();
            return null;
        }

        /// <summary>
        /// Decides how one screen value affects one informed field by comparing its _Texto_Tela
        /// text with Valor_Campo. If the text equals what Calculo holds, nothing changes. If it
        /// equals the suggested value, the override is removed. Otherwise the value is stored as a
        /// decimal or a string. For example, with 18 suggested and an override of 12 calculated, a
        /// screen value of 18 removes the override instead of informing 18.
        /// </summary>
        private void _Campo(
            Item_Nota item,
            Calculo_Tributario_Item.eCampo_Informado campo,
            object oTela)
        {
            string sTela = _Texto_Tela(oTela);
            // This check comes first, so an unchanged value never creates or removes an override.
            if (sTela == Valor_Campo(item.Calculo, campo))
            {
                return;
            }

            if (sTela == Valor_Campo(item.Sugerido, campo))
            {
                item.Remover_Informado(campo);
                return;
            }

            if (Item_Nota.Campo_Eh_Decimal(campo))
            {
                // A value that cannot convert to decimal throws here. Aplicar_Dados_Item catches
                // the exception and returns it.
                item.Informar(campo, Convert.ToDecimal(oTela, CultureInfo.InvariantCulture));
                return;
            }

            item.Informar(campo, Convert.ToString(oTela, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Applies the same three-way rule as _Campo to the CFOP. Informing a new code also reads
        /// its classification description inside the current transaction.
        /// </summary>
        private void _CFOP(Item_Nota item, string sCFOP)
        {
            string s = (sCFOP ?? string.Empty).Trim();
            if (s == Valor_Campo(item.Calculo, Calculo_Tributario_Item.eCampo_Informado.CFOP))
            {
                return;
            }

            if (s == Valor_Campo(item.Sugerido, Calculo_Tributario_Item.eCampo_Informado.CFOP))
            {
                item.Remover_Informado(Calculo_Tributario_Item.eCampo_Informado.CFOP);
                return;
            }

            // Single quotes in the code are doubled inside the literal. The query trims the
            // description and turns NULL into empty text, and ?? string.Empty covers a null
            // result.
            string descricaoClassificacao = Convert.ToString(myConexao.Pegar_Campo("SELECT LTRIM(RTRIM(ISNULL(clas_desc, ''))) FROM Fiscal_Classification WHERE clas_pkey = '" + s.Replace("'", "''") + "'", myConexao.Transacao) ?? string.Empty);
            item.Informar_CFOP(s, descricaoClassificacao);
        }

        /// <summary>
        /// Reads the default motive of the header's Tipo_Movimento inside the open transaction. An
        /// empty or missing value falls back to "9". Objeto_Item and Aplicar_Dados_Item both call
        /// this each time they need the default.
        /// </summary>
        private string _Motivo_Desoneracao_Padrao()
        {
            string motivoDaMovimentacao = Convert.ToString(
                myConexao.Pegar_Campo(
                    "SELECT LTRIM(RTRIM(ISNULL(moty_motDesICMS, ''))) FROM Moviment_Type WHERE moty_pkey = '" + (myCabecalho.Tipo_Movimento ?? string.Empty).Replace("'", "''") + "'",
                    myConexao.Transacao) ?? string.Empty).Trim();

            if (motivoDaMovimentacao != string.Empty)
            {
                return motivoDaMovimentacao;
            }

            return "9";
        }

        /// <summary>
        /// Produces the text used in every comparison in this class. Null becomes empty. Decimals
        /// are written in invariant culture with at most ten decimal places and no trailing zeros,
        /// so 12.50 gives "12.5", 18.00 gives "18" and 1.23456789012 gives "1.2345678901". Other
        /// values are converted with invariant culture and trimmed.
        /// </summary>
        private static string _Texto_Tela(object o)
        {
            if (o == null)
            {
                return string.Empty;
            }

            if (o is decimal)
            {
                return ((decimal)o).ToString("0.##########", CultureInfo.InvariantCulture);
            }

            return Convert.ToString(o, CultureInfo.InvariantCulture).Trim();
        }
    }
}
