/*
 * Builds the Campinas NFS-e XML requests: sending a batch of RPS, querying a batch, one NFS-e or
 * RPS, notes by date range or the RPS sequence, and cancelling an NFS-e. Monta_Envio_Lote fills
 * one header from the first invoice and one RPS per invoice with its service items, then calls
 * Calcula_Impostos on each RPS before a single XML file is generated. Calcula_Impostos picks
 * withholding rates by the connected database's name, using two threshold checks that run the same
 * stored procedure. For JALRELIX, and for RF notes with INSS withheld, it passes the total to
 * Atualiza_Retencao_Valor_Titulo, which rewrites receivable and invoice rows while the invoice's
 * fiou_nsu_date is blank, and then reloads the invoice to list its instalments. Every builder
 * writes under the "nfse" folder that Retorna_Path derives from a per-branch parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Uses myConexao for the server date, the database name, stored procedures and SQL updates, so
    /// tax and description results differ by which database the connection points at.
    /// </summary>
    public class clsNfse_Campinas : ClasseBase
    {
        #region      " Construtor "

        /// <summary>
        /// Opens its own access from a connection string, handed unchanged to the base constructor.
        /// </summary>
        public clsNfse_Campinas(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Reuses a connection object the caller already holds, handed unchanged to the base
        /// constructor.
        /// </summary>
        public clsNfse_Campinas(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region      " Propriedades "

        private bool Carregado
        {
            get { return myCarregado; }
        }

        #endregion

        #region      " Salvar "

        private void Salvar()
        {
        }

        #endregion

        #region      " Carregar "

        private void Carregar()
        {
        }

        #endregion

        #region     " Monta Xml "

        /// <summary>
        /// The list must hold at least one invoice: the header is read from objNotas_Fiscais[0], so
        /// an empty list throws from the List indexer before any XML is built. Header identity
        /// fields (city, CNPJ, company name, output path) come only from the first invoice's
        /// branch; later invoices supply their branch only to their own RPS.
        /// </summary>
        public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)
        {
            //Cabecalho
            CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho Cabecalho = new CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho(Retorna_Path(objNotas_Fiscais[0], "Envio"));
            // The SIAFI code is zero-padded to seven digits, so a code of 123 is sent as
            // "0000123".
            Cabecalho.Cod_Cidade = objNotas_Fiscais[0].Filial.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
            Cabecalho.CPF_CNPJ_Remetente = objNotas_Fiscais[0].Filial.CNPJ;
            Cabecalho.Razao_Social_Remetente = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNotas_Fiscais[0].Filial.Razao_Social);
            Cabecalho.Transacao = "true";
            // Data_Inicio starts at the first invoice's emission date and the loop lowers it to
            // the earliest one, while Data_Fim is the server's current date, not the latest
            // emission date.
            Cabecalho.Data_Inicio = objNotas_Fiscais[0].Data_Emissao;
            Cabecalho.Data_Fim = myConexao.Pegar_Data_Servidor();
            // Each invoice yields exactly one RPS, so the RPS count is the invoice count.
            Cabecalho.Qtd_RPS = objNotas_Fiscais.Count;
            Cabecalho.Versao = "2";
            Cabecalho.Metodo_Envio = "WS";
            Cabecalho.Valor_Deducoes = 0;
            Cabecalho.Nome_Banco_Dados_Servidor = myConexao.Pegar_Nome_Banco_Dados_Servidor();
            foreach (clsNota_Fiscal_Propria objNota_Fiscal in objNotas_Fiscais)
            {
                //Altera data de inicio da tag cabecalho
                if (objNota_Fiscal.Data_Emissao < Cabecalho.Data_Inicio)
                    Cabecalho.Data_Inicio = objNota_Fiscal.Data_Emissao;
                // Note totals are added across the batch; two invoices of 100.00 and 250.00 raise
                // the header total by 350.00.
                Cabecalho.Valor_Total_Servicos += objNota_Fiscal.Total_Nota;

                CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps LoteRps = new CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps();
                // Each RPS carries its own invoice's internal batch number, read from that invoice
                // and not from the first one.
                LoteRps.Numero_Lote = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno;

                LoteRps.Filial = objNota_Fiscal.Filial.ID;
                LoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                LoteRps.Razao_Social_Prestador = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNota_Fiscal.Filial.Razao_Social);
                LoteRps.Tipo_RPS = "RPS";
                LoteRps.Serie_RPS = "NF";
                // Numero_RPS must be a value Convert.ToInt32 accepts; otherwise the exception
                // stops the whole batch and no XML is written.
                LoteRps.Numero_RPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
                LoteRps.Data_Emissao_RPS = objNota_Fiscal.Data_Emissao;
                LoteRps.Situacao_RPS = "N";
                LoteRps.Serie_RPS_Substituido = string.Empty;
                LoteRps.Numero_RPS_Substituido = string.Empty;
                LoteRps.Numero_NFSe_Substituida = string.Empty;
                LoteRps.Data_Emissao_NFSe_Substituida = DateTime.MinValue;
                LoteRps.Serie_Prestacao = "99";

                // The customer's municipal registration is sent only when the city name,
                // upper-cased, equals "CAMPINAS"; any other spelling or spacing sends an empty
                // value.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.Nome.ToUpper() == "CAMPINAS")
                    LoteRps.Inscricao_Municipal_Tomador = objNota_Fiscal.Destinatario.Cliente.IM;
                else
                    LoteRps.Inscricao_Municipal_Tomador = "";

                if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                    LoteRps.CPF_CNPJ_Tomador = objNota_Fiscal.Destinatario.CNPJ;
                else
                    LoteRps.CPF_CNPJ_Tomador = objNota_Fiscal.Destinatario.CPF;

                LoteRps.Razao_Social_Tomador = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNota_Fiscal.Destinatario.Razao_Social);

                LoteRps.Tipo_Logradouro_Tomador = string.Empty;
                LoteRps.Logradouro_Tomador = objNota_Fiscal.Destinatario.Endereco.Logradouro;
                LoteRps.Numero_Endereco_Tomador = objNota_Fiscal.Destinatario.Endereco.Numero;
                LoteRps.Bairro_Tomador = objNota_Fiscal.Destinatario.Endereco.Bairro;
                LoteRps.Cod_Cidade_Tomador = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                LoteRps.Cidade_Tomador_Descricao = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
                LoteRps.CEP_Tomador = objNota_Fiscal.Destinatario.Endereco.CEP;
                LoteRps.Email_Tomador = objNota_Fiscal.Destinatario.Email_NFe;
                // For the first invoice the header code may still be empty here; the item loop
                // then fills both. Later invoices copy the code already fixed by an earlier
                // invoice.
                LoteRps.Codigo_Atividade = Cabecalho.Codigo_Atividade;

                LoteRps.Tipo_Bairro_Tomador = "";

                // The database name is compared here exactly as returned, without ToUpper, unlike
                // the checks in Calcula_Impostos, so only "RF" in that case takes the
                // delivery-address path.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "RF")
                {
                    // On RF the service municipality is the delivery address's city. Any exception
                    // while reading it, such as a missing delivery address, falls back to the
                    // customer's commercial address.
                    try
                    {
                        LoteRps.Municipio_Prestacao = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                        LoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Entrega.Endereco.Cidade.Nome;
                    }
                    catch
                    {
                        LoteRps.Municipio_Prestacao = objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_SIAFI.ToString("0000000");
                        LoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.Nome;
                    }
                }
                else
                {
                    // Every other database reports the branch's own city as the place of service.
                    LoteRps.Municipio_Prestacao = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                    LoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Filial.Endereco.Cidade.Nome;
                }

                LoteRps.Operacao = CALTARIX.NFSe.Schemas.Std.Campinas.eOperacao.Nenhuma;

                // This ISS setting is read later by Calcula_Impostos, which adds ISS at the
                // activity rate to the retention only when it is Retido.
                if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
                    LoteRps.Tipo_Recolhimento = CALTARIX.NFSe.Schemas.Std.Campinas.eTipDeRecolhimento.Retido;
                else
                    LoteRps.Tipo_Recolhimento = CALTARIX.NFSe.Schemas.Std.Campinas.eTipDeRecolhimento.A_Recolher;

                // The RF branch of Calcula_Impostos keys its 11% INSS withholding off this value.
                if (objNota_Fiscal.Destinatario.Cliente.INSS_Retido_Fonte)
                    LoteRps.Tipo_Recolhimento_INSS = CALTARIX.NFSe.Schemas.Std.Campinas.eTipDeRecolhimento_INSS.Retido;
                else
                    LoteRps.Tipo_Recolhimento_INSS = CALTARIX.NFSe.Schemas.Std.Campinas.eTipDeRecolhimento_INSS.A_Recolher;

                // Only Simples Nacional maps to the simplified SN option; the excess-revenue
                // regime and every other regime map to Lucro Presumido.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    LoteRps.Tributacao = CALTARIX.NFSe.Schemas.Std.Campinas.eTributacao.Tributa_no_Municipio___SN_Simplificada;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    LoteRps.Tributacao = CALTARIX.NFSe.Schemas.Std.Campinas.eTributacao.Tributa_no_Municipio___Lucro_Presumido;
                else
                    LoteRps.Tributacao = CALTARIX.NFSe.Schemas.Std.Campinas.eTributacao.Tributa_no_Municipio___Lucro_Presumido;

                LoteRps.Descricao_RPS = objNota_Fiscal.Observacoes;
                LoteRps.Motivo_Cancelamento = string.Empty;
                // Phone numbers are split into the leftmost two and rightmost eight characters:
                // "1932345678" gives "19" and "32345678". An eleven-digit "19987654321" gives "19"
                // and "87654321", losing the ninth digit.
                LoteRps.DDD_Prestador = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.Telefone, 2);
                LoteRps.Telefone_Prestador = CALTARIX.Funcoes.Texto.Pegar_Direita(objNota_Fiscal.Filial.Telefone, 8);

                LoteRps.DDD_Tomador = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 2);
                LoteRps.Telefone_Tomador = CALTARIX.Funcoes.Texto.Pegar_Direita(objNota_Fiscal.Destinatario.Telefone, 8);

                Cabecalho.Lote_Rps.Add(LoteRps);

                //Itens da Nota

                CALTARIX.NFSe.Schemas.Std.Campinas.clsServico objNFSe_Item = new CALTARIX.NFSe.Schemas.Std.Campinas.clsServico();

                foreach (clsNota_Fiscal_Propria_Item objNota_Fiscal_Item in objNota_Fiscal.Itens)
                {
                    // The first item seen while the header code is empty sets the activity code
                    // for the header and the current RPS. After that it is never changed for the
                    // rest of the batch.
                    if (Cabecalho.Codigo_Atividade == string.Empty)
                    {
                        Cabecalho.Codigo_Atividade = objNota_Fiscal_Item.Produto.Servico_Cod_Atividade;
                        LoteRps.Codigo_Atividade = Cabecalho.Codigo_Atividade;
                    }

                    objNFSe_Item = new CALTARIX.NFSe.Schemas.Std.Campinas.clsServico();
                    // Blank descriptions, after trimming, fall back to the technical description.
                    // Accents are removed in both cases.
                    if (objNota_Fiscal_Item.Descricao.Trim() == string.Empty)
                        objNFSe_Item.Discriminacao_Servico = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal_Item.Descricao_Tecnica);
                    else
                        objNFSe_Item.Discriminacao_Servico = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal_Item.Descricao);

                    // The rate is overwritten by each item, so the RPS keeps the last item's ISS
                    // rate. Calcula_Impostos uses that rate for the withheld ISS.
                    LoteRps.Aliquota_Atividade = objNota_Fiscal_Item.ISS_Aliquota;
                    objNFSe_Item.Quantidade = objNota_Fiscal_Item.Quantidade;
                    objNFSe_Item.Valor_Unitario = objNota_Fiscal_Item.Valor_Unitario;
                    // The item total is recomputed rather than copied, so 3 × 50.00 gives 150.00
                    // regardless of any stored item total.
                    objNFSe_Item.Valor_Total = objNota_Fiscal_Item.Valor_Unitario * objNota_Fiscal_Item.Quantidade;

                    LoteRps.Servico.Add(objNFSe_Item);
                }

                // Taxes are computed after the item loop because Calcula_Impostos reads
                // Aliquota_Atividade set there, and it may also write to the database and rewrite
                // Descricao_RPS.
                Calcula_Impostos(objNota_Fiscal, LoteRps);
            }
            // One XML file covers every RPS added above and is written under the path given to the
            // header's constructor.
            Cabecalho.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Fills in the withheld federal taxes of one RPS according to the connected database.
        /// JALRELIX and RF also write retentions to the database and append instalment and tax text
        /// to the description. Any other database gets every rate and value set to zero.
        /// </summary>
        public void Calcula_Impostos(clsNota_Fiscal_Propria objNota_Fiscal, CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps objLoteRps)
        {
            // Comparing the upper-cased name makes "jalrelix" and "JALRELIX" take the same path.
            if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
            {
                // For JALRELIX, only legal-entity clients can have withholdings. Simples Nacional
                // clients can only have IR, MEI clients have none, and other companies can have
                // PIS, COFINS and CSLL as well as IR.
                if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    if (objNota_Fiscal.Destinatario.Cliente.Simples_Nacional)
                    {
                        objLoteRps.Aliquota_PIS = 0;
                        objLoteRps.Aliquota_COFINS = 0;
                        objLoteRps.Aliquota_INSS = 0;

                        // IR is 1.5% only when the customer's service billing for the emission
                        // date reaches the IRPF threshold checked by that method.
                        if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal) == true) objLoteRps.Aliquota_IR = 1.5M; else objLoteRps.Aliquota_IR = 0M;

                        objLoteRps.Aliquota_CSLL = 0;
                        objLoteRps.Valor_PIS = 0;
                        objLoteRps.Valor_COFINS = 0;
                        objLoteRps.Valor_INSS = 0;
                        // For a 1000.00 note with IR at 1.5%, Valor_IR is 15.00.
                        objLoteRps.Valor_IR = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_IR / 100;
                        objLoteRps.Valor_CSLL = 0;
                    }
                    else
                    {
                        if (objNota_Fiscal.Destinatario.Cliente.MEI)
                        {
                            objLoteRps.Aliquota_PIS = 0;
                            objLoteRps.Aliquota_COFINS = 0;
                            objLoteRps.Aliquota_INSS = 0;
                            objLoteRps.Aliquota_IR = 0;
                            objLoteRps.Aliquota_CSLL = 0;
                            objLoteRps.Valor_PIS = 0;
                            objLoteRps.Valor_COFINS = 0;
                            objLoteRps.Valor_INSS = 0;
                            objLoteRps.Valor_IR = 0;
                            objLoteRps.Valor_CSLL = 0;
                        }
                        else
                        {
                            // When billing reaches the PCC threshold, PIS 0.65%, COFINS 3% and
                            // CSLL 1% apply together, 4.65% in all, and IR is still decided
                            // separately.
                            if (Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(objNota_Fiscal) == true)
                            {
                                objLoteRps.Aliquota_PIS = 0.65M;
                                objLoteRps.Aliquota_COFINS = 3;
                                objLoteRps.Aliquota_INSS = 0;

                                if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal) == true) objLoteRps.Aliquota_IR = 1.5M; else objLoteRps.Aliquota_IR = 0M;

                                objLoteRps.Aliquota_CSLL = 1;
                            }
                            else
                            {
                                objLoteRps.Aliquota_PIS = 0;
                                objLoteRps.Aliquota_COFINS = 0;
                                objLoteRps.Aliquota_INSS = 0;

                                if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal) == true) objLoteRps.Aliquota_IR = 1.5M; else objLoteRps.Aliquota_IR = 0M;

                                objLoteRps.Aliquota_CSLL = 0;
                            }

                            // Federal amounts are rates applied to Total_Nota. On 1000.00 with all
                            // rates active: PIS 6.50, COFINS 30.00, IR 15.00, CSLL 10.00, 61.50 in
                            // all.
                            objLoteRps.Valor_PIS = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_PIS / 100;
                            objLoteRps.Valor_COFINS = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_COFINS / 100;
                            objLoteRps.Valor_INSS = 0;
                            objLoteRps.Valor_IR = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_IR / 100;
                            objLoteRps.Valor_CSLL = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_CSLL / 100;
                        }
                    }
                }
                else
                {
                    // Customers that are not legal entities get every rate and amount set to zero.
                    objLoteRps.Aliquota_PIS = 0;
                    objLoteRps.Aliquota_COFINS = 0;
                    objLoteRps.Aliquota_INSS = 0;
                    objLoteRps.Aliquota_IR = 0;
                    objLoteRps.Aliquota_CSLL = 0;
                    objLoteRps.Valor_PIS = 0;
                    objLoteRps.Valor_COFINS = 0;
                    objLoteRps.Valor_INSS = 0;
                    objLoteRps.Valor_IR = 0;
                    objLoteRps.Valor_CSLL = 0;
                }

                // The tax text starts with a space, and its labels are fixed strings that match
                // the rates set above; changing a rate does not change its label.
                string Narrativa_Impostos_Retidos = " ";
                decimal Total_Retencoes = objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL;

                if (Total_Retencoes > 0) Narrativa_Impostos_Retidos += " RETENCOES |";
                if (objLoteRps.Valor_IR > 0) Narrativa_Impostos_Retidos += " IRRF 1,5% |";
                if (objLoteRps.Valor_PIS > 0) Narrativa_Impostos_Retidos += " PIS 0,65% |";
                if (objLoteRps.Valor_COFINS > 0) Narrativa_Impostos_Retidos += " COFINS 3,00% |";
                if (objLoteRps.Valor_CSLL > 0) Narrativa_Impostos_Retidos += " CSLL 1,00% |";

                // Federal amounts are based on Total_Nota, but the ISS part uses
                // Total_Produtos_Servicos. With 61.50 of federal retentions and 5% ISS withheld on
                // 1000.00, the total passed on is 111.50.
                decimal Valor_Cancelamento_ISSRF = objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL;
                if (objLoteRps.Tipo_Recolhimento == CALTARIX.NFSe.Schemas.Std.Campinas.eTipDeRecolhimento.Retido)
                {
                    Valor_Cancelamento_ISSRF += (objLoteRps.Aliquota_Atividade * objNota_Fiscal.Total_Produtos_Servicos) / 100;
                }

                // A zero total makes the update return at once. Otherwise receivables and the
                // invoice are rewritten at most while fiou_nsu_date is blank.
                Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, Valor_Cancelamento_ISSRF, objLoteRps);
                // The invoice is loaded again after the database update and before its receivables
                // are listed below.
                objNota_Fiscal.Carregar();

                int i = 1;
                string Narrativa_Parcelas = "Fatura: |";

                foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    // The document label drops the last two characters of Documento, keeps the
                    // digits, and adds 7, followed by the instalment index. "12345-1" becomes
                    // "Doc: 12352/1". A Documento shorter than two characters makes Remove throw.
                    Narrativa_Parcelas += " Doc: " + (Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objTitulo_Receber.Documento.Remove(objTitulo_Receber.Documento.Length - 2))) + 7).ToString() + "/" + i.ToString();
                    // Dates use dd/MM/yyyy. Values use "n2", whose separators follow the current
                    // culture: 1234.5 gives "1.234,50" under pt-BR.
                    Narrativa_Parcelas += " Venc.: " + objTitulo_Receber.Vencimento_Atual.ToString("dd/MM/yyyy");
                    Narrativa_Parcelas += " Valor.: R$ " + objTitulo_Receber.Valor_Emissao.ToString("n2");
                    Narrativa_Parcelas += "| ";
                    i++;
                }

                // Only JALRELIX appends the instalment and tax text, and accents are removed after
                // the two texts are joined.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
                {
                    objLoteRps.Descricao_RPS = objLoteRps.Descricao_RPS + Narrativa_Parcelas + Narrativa_Impostos_Retidos;
                    objLoteRps.Descricao_RPS = CALTARIX.Funcoes.Texto.Remover_Acentos(objLoteRps.Descricao_RPS);
                }
            }
            else
            {
                // RF withholds only INSS, and only when the RPS was marked for INSS withholding in
                // Monta_Envio_Lote.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RF")
                {
                    if (objLoteRps.Tipo_Recolhimento_INSS == CALTARIX.NFSe.Schemas.Std.Campinas.eTipDeRecolhimento_INSS.Retido)
                    {
                        objLoteRps.Aliquota_PIS = 0;
                        objLoteRps.Aliquota_COFINS = 0;
                        objLoteRps.Aliquota_INSS = 11;
                        objLoteRps.Aliquota_IR = 0;
                        objLoteRps.Aliquota_CSLL = 0;

                        objLoteRps.Valor_PIS = 0;
                        objLoteRps.Valor_COFINS = 0;
                        // INSS is 11% of Total_Nota, so a 1000.00 note withholds 110.00.
                        objLoteRps.Valor_INSS = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_INSS / 100;
                        objLoteRps.Valor_IR = 0;
                        objLoteRps.Valor_CSLL = 0;

                        string Narrativa_Impostos_Retidos = " ";

                        decimal Total_Retencoes = objLoteRps.Valor_INSS;
                        if (Total_Retencoes > 0)
                        {
                            Narrativa_Impostos_Retidos += " RETENCOES |";
                            Narrativa_Impostos_Retidos += " INSS 11% |";
                        }

                        decimal Valor_Cancelamento_ISSRF = Total_Retencoes;
                        // As in the JALRELIX branch, ISS at the activity rate is added only when
                        // ISS is withheld. For example, 110.00 of INSS on 1000 plus 5% ISS gives
                        // 160.00.
                        if (objLoteRps.Tipo_Recolhimento == CALTARIX.NFSe.Schemas.Std.Campinas.eTipDeRecolhimento.Retido)
                            Valor_Cancelamento_ISSRF += (objLoteRps.Aliquota_Atividade * objNota_Fiscal.Total_Produtos_Servicos) / 100;

                        // As in the JALRELIX branch, the receivables are rewritten and the invoice
                        // reloaded before the instalment text is built from it.
                        Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, Valor_Cancelamento_ISSRF, objLoteRps);
                        objNota_Fiscal.Carregar();

                        int i = 1;
                        string Narrativa_Parcelas = "Fatura: |";

                        foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                        {
                            Narrativa_Parcelas += " Doc: " + (Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(objTitulo_Receber.Documento.Remove(objTitulo_Receber.Documento.Length - 2))) + 7).ToString() + "/" + i.ToString();
                            Narrativa_Parcelas += " Venc.: " + objTitulo_Receber.Vencimento_Atual.ToString("dd/MM/yyyy");
                            Narrativa_Parcelas += " Valor.: R$ " + objTitulo_Receber.Valor_Emissao.ToString("n2");
                            Narrativa_Parcelas += "| ";
                            i++;
                        }

                        // In this RF branch the instalment and tax text is always appended, and
                        // accents are then removed from the whole description.
                        objLoteRps.Descricao_RPS = objLoteRps.Descricao_RPS + Narrativa_Parcelas + Narrativa_Impostos_Retidos;
                        objLoteRps.Descricao_RPS = CALTARIX.Funcoes.Texto.Remover_Acentos(objLoteRps.Descricao_RPS);

                    }
                    else //Não Recolhe INSS
                    {
                        objLoteRps.Aliquota_PIS = 0;
                        objLoteRps.Aliquota_COFINS = 0;
                        objLoteRps.Aliquota_INSS = 0;
                        objLoteRps.Aliquota_IR = 0;
                        objLoteRps.Aliquota_CSLL = 0;
                        objLoteRps.Valor_PIS = 0;
                        objLoteRps.Valor_COFINS = 0;
                        objLoteRps.Valor_INSS = 0;
                        objLoteRps.Valor_IR = 0;
                        objLoteRps.Valor_CSLL = 0;
                    }
                }
                else //Não Recolhe INSS
                {
                    // Databases other than JALRELIX and RF get every rate and amount set to zero,
                    // with no database writes and no added text.
                    objLoteRps.Aliquota_PIS = 0;
                    objLoteRps.Aliquota_COFINS = 0;
                    objLoteRps.Aliquota_INSS = 0;
                    objLoteRps.Aliquota_IR = 0;
                    objLoteRps.Aliquota_CSLL = 0;
                    objLoteRps.Valor_PIS = 0;
                    objLoteRps.Valor_COFINS = 0;
                    objLoteRps.Valor_INSS = 0;
                    objLoteRps.Valor_IR = 0;
                    objLoteRps.Valor_CSLL = 0;
                }
            }


        }

        /// <summary>
        /// Spreads a retention over the invoice's receivables and records its per-tax split on the
        /// invoice row. Nothing happens when the retention is zero or negative, when the procedure
        /// returns no row, or when fiou_nsu_date in that row is already filled. The update below
        /// stamps that same column, so a repeat call for the same invoice finds it set.
        /// </summary>
        public void Atualiza_Retencao_Valor_Titulo(clsNota_Fiscal_Propria objNota_Fiscal, decimal Valor_Retencao, CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps objLoteRps)
        {
            if (Valor_Retencao <= 0) return;

            DataTable objTable = new DataTable();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNfse_DSF_Verifica_Valor_Retencao");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.ReturnDataTable);

            objTable = objSP.Retorno_DataSet.Tables[0];

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (string.IsNullOrWhiteSpace(objTable.Rows[0]["fiou_nsu_date"].ToString()))
                {
                    CALTARIX.SQLEdit objSQLEdit;
                    StringBuilder objStrBuilder = new StringBuilder();
                    foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                    {
                        decimal Valor_Retencao_Parcela = 0;

                        // Each instalment loses its share of the retention in proportion to its
                        // face value. On a 1000.00 note with two instalments of 500.00 and 111.50
                        // retained, each becomes 500.00 − 55.75 = 444.25. A Total_Nota of zero
                        // makes the decimal division throw.
                        Valor_Retencao_Parcela = (objTitulo_Receber.Valor_Emissao - (objTitulo_Receber.Valor_Emissao / objNota_Fiscal.Total_Nota * Valor_Retencao));

                        objSQLEdit = new CALTARIX.SQLEdit();
                        // Quotes in the key are doubled before it is placed in the WHERE text.
                        objSQLEdit.Edit("Account_ToReceive", string.Format("WHERE tore_pkey = '{0}'", Convert.ToString(objTitulo_Receber.Pkey).Replace("'", "''")), CALTARIX.SQLEdit.eType.Update);
                        // Both the net and the face value of the receivable are set to the reduced
                        // amount.
                        objSQLEdit.Fd("tore_valu_liqu", Valor_Retencao_Parcela, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                        objSQLEdit.Fd("tore_valu", Valor_Retencao_Parcela, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                        objSQLEdit.CreateSQL();
                        myConexao.Executar_Sql(objSQLEdit.SQL);

                        objSQLEdit = new CALTARIX.SQLEdit();
                        // Only the movement rows of this receivable whose remo_mofi_fkey is
                        // "010001" get the reduced value.
                        objSQLEdit.Edit("Account_ToReceive_Moviment", string.Format("WHERE remo_tore_fkey = '{0}' and remo_mofi_fkey = '{1}'", Convert.ToString(objTitulo_Receber.Pkey).Replace("'", "''"), "010001"), CALTARIX.SQLEdit.eType.Update);
                        objSQLEdit.Fd("remo_valu", Valor_Retencao_Parcela, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                        objSQLEdit.CreateSQL();
                        myConexao.Executar_Sql(objSQLEdit.SQL);
                    }

                    objSQLEdit = new CALTARIX.SQLEdit();
                    objSQLEdit.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_pkey = '{0}'", Convert.ToString(objNota_Fiscal.Pkey).Replace("'", "''")), CALTARIX.SQLEdit.eType.Update);
                    // The ISS retained at source is the retention passed in less the federal
                    // amounts.
                    objSQLEdit.Fd("fiou_iss_valor_retido_fonte", Valor_Retencao - (objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL), CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    // Setting fiou_nsu_date, the column checked above, marks the retention as
                    // applied. It uses the local clock, not the server date used elsewhere in this
                    // class.
                    objSQLEdit.Fd("fiou_nsu_date", DateTime.Now, CALTARIX.SQLEdit.eSQLEdit_DataType.DateTime);
                    objSQLEdit.Fd("fiou_pis_valor_retido_fonte", objLoteRps.Valor_PIS, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    objSQLEdit.Fd("fiou_cofins_valor_retido_fonte", objLoteRps.Valor_COFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    objSQLEdit.Fd("fiou_csll_valor_retido_fonte", objLoteRps.Valor_CSLL, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    // Both the IR and INSS bases are recorded as the full Total_Nota.
                    objSQLEdit.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    objSQLEdit.Fd("fiou_irrf_valor_retido_fonte", objLoteRps.Valor_IR, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    objSQLEdit.Fd("fiou_prev_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    objSQLEdit.Fd("fiou_prev_valor_retido_fonte", objLoteRps.Valor_INSS, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    objSQLEdit.CreateSQL();
                    myConexao.Executar_Sql(objSQLEdit.SQL);
                }
            }
        }

        /// <summary>
        /// Returns true when the customer's service billing returned for the emission date, with
        /// the same value as both start and end, reaches 667.00. 667.00 gives true and 666.99 gives
        /// false. No row gives false, and a DBNull fiou_valu would make Convert.ToDecimal throw.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            decimal Valor_Total_Minimo = 667.00M;
            decimal Valor_Comparador = Valor_Total_Minimo;
            bool Destaca = false;

            DataTable objTable = new DataTable();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            objSP.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID);
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.ReturnDataTable);

            objTable = objSP.Retorno_DataSet.Tables[0];

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToDecimal(objTable.Rows[0]["fiou_valu"]) < Valor_Comparador)
                {                   
                    Destaca = false;
                }
                else
                {
                    Destaca = true;
                }
            }

            return Destaca;
        }

        /// <summary>
        /// Runs the same procedure as the IRPF check with a 215.27 threshold. A non-Simples,
        /// non-MEI JALRELIX customer therefore runs the procedure twice for each RPS.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            decimal Valor_Total_Minimo = 215.27M;
            decimal Valor_Comparador = Valor_Total_Minimo;
            bool Destaca = false;

            DataTable objTable = new DataTable();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            objSP.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID);
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.ReturnDataTable);

            objTable = objSP.Retorno_DataSet.Tables[0];

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToDecimal(objTable.Rows[0]["fiou_valu"]) < Valor_Comparador)
                {
                    Destaca = false;
                }
                else
                {
                    Destaca = true;
                }
            }

            return Destaca;
        }
        #endregion

        #region     " Monta Requisições "
        /// <summary>
        /// Batch queries send the fixed city code "6291" rather than the branch's SIAFI code. The
        /// batch number comes from Numero_Recibo_Lote, which must convert to an int.
        /// </summary>
        public void Monta_ReqConsultaLote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho objCabecalho = new CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));

            objCabecalho.Cod_Cidade = "6291";
            objCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps();
            objLoteRps.Numero_Lote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote);

            objCabecalho.Lote_Rps.Add(objLoteRps);

            objCabecalho.Gerar_Xml_ReqConsultaLote();
        }

        /// <summary>
        /// Decides which identifiers the single query record carries, then passes Tipo_Consulta on
        /// so the generated XML matches the kind of query.
        /// </summary>
        public void Monta_ReqConsultaNFSeRPS(clsNota_Fiscal_Propria objNota_Fiscal, CALTARIX.NFSe.Schemas.Std.Campinas.eTipo_Consulta Tipo_Consulta)
        {
            CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho objCabecalho = new CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));

            objCabecalho.Cod_Cidade = "6291";
            objCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps();

            // A query by NFS-e sends the note number and, as verification code,
            // Numero_Recibo_Lote; any other type sends the RPS number instead.
            if (Tipo_Consulta == CALTARIX.NFSe.Schemas.Std.Campinas.eTipo_Consulta.Por_NFSe)
            {
                objLoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
                // The provider registration here comes from the branch, as in the sequence and
                // cancellation requests.
                objLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                objLoteRps.Codigo_Verificacao = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
                objCabecalho.Lote_Rps.Add(objLoteRps);
            }
            else
            {
                objLoteRps.Numero_RPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
                objLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                objCabecalho.Lote_Rps.Add(objLoteRps);
            }

            objCabecalho.Gerar_Xml_ReqConsultaNFSeRPS(Tipo_Consulta);
        }

        /// <summary>
        /// The date range goes in the header, and the record also carries the branch's registration
        /// and the note number.
        /// </summary>
        public void Monta_ReqConsultaNotas(clsNota_Fiscal_Propria objNota_Fiscal, DateTime DataInicial, DateTime DataFinal)
        {
            CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho objCabecalho = new CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));

            objCabecalho.Cod_Cidade = "6291";
            objCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;
            objCabecalho.Data_Inicio = DataInicial;
            objCabecalho.Data_Fim = DataFinal;

            CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps();
            objLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            objLoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
            objCabecalho.Lote_Rps.Add(objLoteRps);

            objCabecalho.Gerar_Xml_ReqConsultaNotas();
        }

        /// <summary>
        /// Only the sender's CNPJ and the branch's municipal registration identify the sequence
        /// query.
        /// </summary>
        public void Monta_ReqConsultaSequenciaRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho objCabecalho = new CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));

            objCabecalho.Cod_Cidade = "6291";
            objCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps();
            objLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            objCabecalho.Lote_Rps.Add(objLoteRps);

            objCabecalho.Gerar_Xml_ReqConsultaSequenciaRps();
        }

        /// <summary>
        /// The cancellation always sends the same fixed reason text, and the verification code is
        /// read from Numero_Recibo_Lote.
        /// </summary>
        public void Monta_ReqCancelamentoNFSe(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho objCabecalho = new CALTARIX.NFSe.Schemas.Std.Campinas.clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));

            objCabecalho.Cod_Cidade = "6291";
            objCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps();
            objLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            objLoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
            objLoteRps.Codigo_Verificacao = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            objLoteRps.Motivo_Cancelamento = "Cancelado por erro operacional";
            objCabecalho.Lote_Rps.Add(objLoteRps);

            objCabecalho.Gerar_Xml_ReqCancelamentoNFSe();
        }
        #endregion

        #region     " Geral "
        /// <summary>
        /// Reads the per-branch NFE_UNINFE_PATH parameter, makes sure it ends in a backslash, and
        /// appends the "nfse" folder and the given subfolder. "C:\Dados" with "Envio" becomes
        /// "C:\Dados\nfse\Envio\".
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string Nome_Path = string.Empty;
            string Pasta = string.Empty;

            Nome_Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            if (CALTARIX.Funcoes.Texto.Pegar_Direita(Nome_Path, 1) != "\\")
            {
                Nome_Path = string.Format("{0}\\", Nome_Path);
            }

            return Pasta = string.Format("{0}nfse\\{1}\\", Nome_Path, Ultima_Pasta);
        }
        #endregion
    }
}
