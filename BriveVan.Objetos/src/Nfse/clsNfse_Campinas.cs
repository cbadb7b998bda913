/*
 * Builds the request files for the municipal service-invoice (NFS-e) web service from the
 * program's own invoices. The batch-sending path also works out federal withholdings and writes
 * them back to the database. Each Monta_ method fills a clsCabecalho header with one or more
 * clsLoteRps entries, then has the header write its XML into the "Envio" folder that Retorna_Path
 * builds from a per-branch parameter. Only Monta_Envio_Lote calls Calcula_Impostos, which picks
 * rates by server database name and, on two databases, calls Atualiza_Retencao_Valor_Titulo to
 * lower receivables. The two Destaca_ methods compare a customer's service billing for the
 * emission date against fixed thresholds to switch individual withholdings on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;

using CALTARIX.NFSe.Schemas.Std.Campinas;

using CALTARIX.Funcoes;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Built on ClasseBase, whose myConexao serves every query, stored procedure and update in this
    /// class.
    /// </summary>
    public class clsNfse_Campinas : ClasseBase
    {
        // Construtores da Classe
        public clsNfse_Campinas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        public clsNfse_Campinas(clsSessao objSessao, ConexaoSqlClient objConexao) : base( objSessao, objConexao)
        { }
        // Propriedades da Classe
        private bool Carregado
        {
            get
            {
                return myCarregado;
            }
        }

        // Metodos da Classe
        private void Salvar()
        {           
        }
        private void Carregar()
        {
            
        }
        /// <summary>
        /// Turns a list of invoices into one batch. The header comes from the first invoice, so an
        /// empty list makes the index access throw. Each invoice becomes one RPS with one service
        /// line per item, withholdings are computed per invoice, and the XML is written once at the
        /// end.
        /// </summary>
        public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)
        {            
            clsCabecalho cCabecalho = new clsCabecalho(Retorna_Path(objNotas_Fiscais[0], "Envio"));

            // Codigo_SIAFI is padded to seven digits by the "0000000" format, so 6291 becomes
            // "0006291"; the same format is used for every city code below.
            cCabecalho.Cod_Cidade = objNotas_Fiscais[0].Filial.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
            cCabecalho.CPF_CNPJ_Remetente = objNotas_Fiscais[0].Filial.CNPJ;
            cCabecalho.Razao_Social_Remetente = Texto.Remover_Caracter_Especial(objNotas_Fiscais[0].Filial.Razao_Social);
            cCabecalho.Transacao = "true";
            // Data_Inicio starts at the first invoice's date and is lowered inside the loop, so it
            // ends as the earliest emission date in the batch; Data_Fim is the database server's
            // current date.
            cCabecalho.Data_Inicio = objNotas_Fiscais[0].Data_Emissao;
            cCabecalho.Data_Fim = myConexao.Pegar_Data_Servidor();
            // Matches the one RPS per invoice that the loop adds to Lote_Rps.
            cCabecalho.Qtd_RPS = objNotas_Fiscais.Count;
            cCabecalho.Versao = "2";
            cCabecalho.Metodo_Envio = "WS";
            cCabecalho.Valor_Deducoes = Decimal.Zero;
            cCabecalho.Nome_Banco_Dados_Servidor = myConexao.Pegar_Nome_Banco_Dados_Servidor();

            foreach (clsNota_Fiscal_Propria objNota_Fiscal in objNotas_Fiscais)
            {
                if (objNota_Fiscal.Data_Emissao < cCabecalho.Data_Inicio)
                    cCabecalho.Data_Inicio = objNota_Fiscal.Data_Emissao;

                // Sums Total_Nota across all invoices in the batch.
                cCabecalho.Valor_Total_Servicos += objNota_Fiscal.Total_Nota;

                clsLoteRps cLoteRps = new clsLoteRps();

                // Each RPS carries its own invoice's internal lot number.
                cLoteRps.Numero_Lote = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno;
                cLoteRps.Filial = objNota_Fiscal.Filial.ID;
                cLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                cLoteRps.Razao_Social_Prestador = Texto.Remover_Caracter_Especial(objNota_Fiscal.Filial.Razao_Social);
                cLoteRps.Tipo_RPS = "RPS";
                cLoteRps.Serie_RPS = "NF";
                // Convert.ToInt32 throws if the stored RPS number is not numeric.
                cLoteRps.Numero_RPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
                cLoteRps.Data_Emissao_RPS = objNota_Fiscal.Data_Emissao;
                cLoteRps.Situacao_RPS = "N";
                cLoteRps.Serie_RPS_Substituido = string.Empty;
                cLoteRps.Numero_RPS_Substituido = string.Empty;
                cLoteRps.Numero_NFSe_Substituida = string.Empty;
                cLoteRps.Data_Emissao_NFSe_Substituida = DateTime.MinValue;
                cLoteRps.Serie_Prestacao = "99";
                // The taker's municipal registration is sent only when the taker's city name, in
                // upper case, equals CAMPINAS; any other city sends an empty string.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.Nome.ToUpper() == "CAMPINAS")
                    cLoteRps.Inscricao_Municipal_Tomador = objNota_Fiscal.Destinatario.Cliente.IM;
                else
                    cLoteRps.Inscricao_Municipal_Tomador = "";
                
                // Only an exact empty CNPJ falls back to the CPF; any other value, including
                // blanks, is sent as the CNPJ.
                if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                    cLoteRps.CPF_CNPJ_Tomador = objNota_Fiscal.Destinatario.CNPJ;
                else
                    cLoteRps.CPF_CNPJ_Tomador = objNota_Fiscal.Destinatario.CPF;
                
                cLoteRps.Razao_Social_Tomador = Texto.Remover_Caracter_Especial(objNota_Fiscal.Destinatario.Razao_Social);                
                cLoteRps.Tipo_Logradouro_Tomador = string.Empty;
                cLoteRps.Logradouro_Tomador = objNota_Fiscal.Destinatario.Endereco.Logradouro;
                cLoteRps.Numero_Endereco_Tomador = objNota_Fiscal.Destinatario.Endereco.Numero;
                cLoteRps.Tipo_Bairro_Tomador = "";
                cLoteRps.Bairro_Tomador = objNota_Fiscal.Destinatario.Endereco.Bairro;
                cLoteRps.Cod_Cidade_Tomador = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                cLoteRps.Cidade_Tomador_Descricao = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
                cLoteRps.CEP_Tomador = objNota_Fiscal.Destinatario.Endereco.CEP;
                cLoteRps.Email_Tomador = objNota_Fiscal.Destinatario.Email_NFe;
                // Copies whatever activity code the header holds now; for the first invoice this
                // may still be empty, in which case the item loop below fills it.
                cLoteRps.Codigo_Atividade = cCabecalho.Codigo_Atividade;
                // The place of service depends on the server database name. On RF it is the
                // delivery city, falling back to the customer's commercial address city when
                // reading the delivery address throws. On any other database it is the branch's
                // own city.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "RF")
                {
                    try
                    {
                        cLoteRps.Municipio_Prestacao = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                        cLoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Entrega.Endereco.Cidade.Nome;
                    }
                    catch
                    {
                        cLoteRps.Municipio_Prestacao = objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_SIAFI.ToString("0000000");
                        cLoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.Nome;
                    }                   
                }
                else
                {
                    cLoteRps.Municipio_Prestacao = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                    cLoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Filial.Endereco.Cidade.Nome;
                }

                cLoteRps.Operacao = eOperacao.tribTributacaoNoMunicipio;
                // Both collection types must be set here, before Calcula_Impostos, which reads
                // Tipo_Recolhimento to decide whether ISS joins the retention and
                // Tipo_Recolhimento_INSS to decide INSS on RF.
                if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
                    cLoteRps.Tipo_Recolhimento = eTipDeRecolhimento.devedorPeloTomador;
                else
                    cLoteRps.Tipo_Recolhimento = eTipDeRecolhimento.devedorPeloPrestador;
                if (objNota_Fiscal.Destinatario.Cliente.INSS_Retido_Fonte)
                    cLoteRps.Tipo_Recolhimento_INSS = eTipDeRecolhimento_INSS.devedor_INSS_Tomador;
                else
                    cLoteRps.Tipo_Recolhimento_INSS = eTipDeRecolhimento_INSS.devedor_INSS_Prestador;
                
                // Any regime other than Simples_Nacional, including the excess-revenue case, ends
                // with isentoSImpostosMunicipais_tribSimplesNacional.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    cLoteRps.Tributacao = eTributacao.isentoSImpostosMunicipaisPorForaDoMunicipio_tribSimplesNacional;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    cLoteRps.Tributacao = eTributacao.isentoSImpostosMunicipais_tribSimplesNacional;
                else
                    cLoteRps.Tributacao = eTributacao.isentoSImpostosMunicipais_tribSimplesNacional;

                cLoteRps.Descricao_RPS = objNota_Fiscal.Observacoes;
                cLoteRps.Motivo_Cancelamento = string.Empty;
                // Splits phone numbers by position: the first two characters are the area code and
                // the last eight the number, so "1932345678" gives "19" and "32345678".
                cLoteRps.DDD_Prestador = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.Telefone, 2);
                cLoteRps.Telefone_Prestador = Texto.Pegar_Direita(objNota_Fiscal.Filial.Telefone, 8);
                cLoteRps.DDD_Tomador = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 2);
                cLoteRps.Telefone_Tomador = Texto.Pegar_Direita(objNota_Fiscal.Destinatario.Telefone, 8);

                cCabecalho.Lote_Rps.Add(cLoteRps);
                
                clsServico cServico = new clsServico();

                foreach (clsNota_Fiscal_Propria_Item objNotaFiscalPropriaItem in objNota_Fiscal.Itens)
                {
                    // The first item that finds the header's activity code empty sets it for the
                    // header and this RPS; later invoices pick it up at the copy above.
                    if (cCabecalho.Codigo_Atividade == string.Empty)
                    {
                        cCabecalho.Codigo_Atividade = objNotaFiscalPropriaItem.Produto.Servico_Cod_Atividade;
                        cLoteRps.Codigo_Atividade = cCabecalho.Codigo_Atividade;
                    }

                    cServico = new clsServico();

                    // A description that is blank after trimming falls back to the technical
                    // description; accents are removed in both cases.
                    if (objNotaFiscalPropriaItem.Descricao.Trim() == string.Empty)
                        cServico.Discriminacao_Servico = Texto.Remover_Acentos(objNotaFiscalPropriaItem.Descricao_Tecnica);
                    else
                        cServico.Discriminacao_Servico = Texto.Remover_Acentos(objNotaFiscalPropriaItem.Descricao);

                    // Overwritten on each item, so the RPS keeps the ISS rate of the last item;
                    // Calcula_Impostos uses this rate for the ISS part of the retention.
                    cLoteRps.Aliquota_Atividade = objNotaFiscalPropriaItem.ISS_Aliquota;

                    cServico.Quantidade = objNotaFiscalPropriaItem.Quantidade;
                    cServico.Valor_Unitario = objNotaFiscalPropriaItem.Valor_Unitario;
                    // The line total is recomputed as unit price times quantity, e.g. 3 × 40.00 =
                    // 120.00, rather than read from the item.
                    cServico.Valor_Total = objNotaFiscalPropriaItem.Valor_Unitario * objNotaFiscalPropriaItem.Quantidade;

                    cLoteRps.Servico.Add(cServico);                    
                }
                
                // Runs after the item loop because it needs Aliquota_Atividade, and on JALRELIX or
                // RF it may change receivables and extend Descricao_RPS.
                Calcula_Impostos(objNota_Fiscal, cLoteRps);
            }

            // Writes a single XML file for the whole batch from the header and every RPS it
            // collected.
            cCabecalho.Gerar_Xml_Envio_Lote();
        }
        /// <summary>
        /// Fills the withholding rates and amounts on the RPS. On the JALRELIX and RF databases it
        /// can also lower the invoice's receivables and add the billing and withholding text to the
        /// description. Any other database gets all zeros and no database change.
        /// </summary>
        public void Calcula_Impostos(clsNota_Fiscal_Propria objNota_Fiscal, clsLoteRps objLoteRps)
        {
            // The database name is compared in upper case. On JALRELIX, legal-entity customers get
            // rates by tax status, while individuals get zeros but still pass through the
            // retention update and description text below.
            if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
            {
                if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // Simples Nacional customers only ever get IR, at 1.5 when the customer's
                    // billing for the day reaches the IRPF threshold.
                    if (objNota_Fiscal.Destinatario.Cliente.Simples_Nacional)
                    {
                        objLoteRps.Aliquota_PIS = 0;
                        objLoteRps.Aliquota_COFINS = 0;
                        objLoteRps.Aliquota_INSS = 0;
                        if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                            objLoteRps.Aliquota_IR = decimal.Divide(15, 10);
                        else
                            objLoteRps.Aliquota_IR = 0;
                        objLoteRps.Aliquota_CSLL = 0;

                        objLoteRps.Valor_PIS = 0;
                        objLoteRps.Valor_COFINS = 0;
                        objLoteRps.Valor_INSS = 0;
                        // Amounts are Total_Nota times rate over 100; with Total_Nota 2000.00 and
                        // IR at 1.5 this gives 30.00.
                        objLoteRps.Valor_IR = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_IR / 100;
                        objLoteRps.Valor_CSLL = 0;
                    }
                    else if (objNota_Fiscal.Destinatario.Cliente.MEI)
                    {
                        // MEI customers get no withholding at all.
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
                        // For other legal entities the PIS, COFINS and CSLL rates of 0.65, 3 and 1
                        // apply together only at or above the PCC threshold; IR is checked on its
                        // own.
                        if (Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(objNota_Fiscal))
                        {
                            objLoteRps.Aliquota_PIS = decimal.Divide(65, 100);
                            objLoteRps.Aliquota_COFINS = 3;
                            objLoteRps.Aliquota_INSS = 0;
                            if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                                objLoteRps.Aliquota_IR = decimal.Divide(15, 10);
                            else
                                objLoteRps.Aliquota_IR = 0;
                            objLoteRps.Aliquota_CSLL = 1;
                        }
                        else
                        {
                            objLoteRps.Aliquota_PIS = 0;
                            objLoteRps.Aliquota_COFINS = 0;
                            objLoteRps.Aliquota_INSS = 0;
                            if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                                objLoteRps.Aliquota_IR = decimal.Divide(15, 10);
                            else
                                objLoteRps.Aliquota_IR = 0;
                            objLoteRps.Aliquota_CSLL = 0;
                        }

                        // With Total_Nota 1000.00 and both thresholds met: PIS 6.50, COFINS 30.00,
                        // IR 15.00, CSLL 10.00 and INSS 0, for 61.50 in all.
                        objLoteRps.Valor_PIS = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_PIS / 100;
                        objLoteRps.Valor_COFINS = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_COFINS / 100;
                        objLoteRps.Valor_INSS = 0;
                        objLoteRps.Valor_IR = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_IR / 100;
                        objLoteRps.Valor_CSLL = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_CSLL / 100;
                    }
                }
                else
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

                // The text starts with a space and gets one label per withheld tax, each naming
                // the fixed rate used above.
                string texto = " ";
                if (objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL > 0)
                    texto = texto + " RETENCOES |";
                if (objLoteRps.Valor_IR > 0)
                    texto = texto + " IRRF 1,5% |";
                if (objLoteRps.Valor_PIS > 0)
                    texto = texto + " PIS 0,65% |";
                if (objLoteRps.Valor_COFINS > 0)
                    texto = texto + " COFINS 3,00% |";
                if (objLoteRps.Valor_CSLL > 0)
                    texto = texto + " CSLL 1,00% |";

                // The retention is the federal total plus the ISS when the taker pays it.
                // Continuing the example with a 5 activity rate on 1000.00 of products and
                // services gives 61.50 + 50.00 = 111.50.
                decimal valorRetencao = objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS
                                      + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL;

                if (objLoteRps.Tipo_Recolhimento == eTipDeRecolhimento.devedorPeloTomador)
                    valorRetencao += objLoteRps.Aliquota_Atividade * objNota_Fiscal.Total_Produtos_Servicos / 100;

                // The update must run before Carregar so the reloaded receivables show the
                // adjusted values printed in the billing text; with zero retention the update does
                // nothing.
                Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, valorRetencao, objLoteRps);
                objNota_Fiscal.Carregar();

                int cont = 1;

                // Each receivable adds its document number, due date and issue value, numbered
                // from 1 in the order the invoice lists them.
                string strRetornoFatura = "Fatura: |";
                foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    // The document loses its last two characters, is reduced to digits and raised
                    // by 7, so "1234-1" gives 1234 + 7 = 1241. A document shorter than two
                    // characters makes Remove throw.
                    strRetornoFatura += " Doc: " + (Convert.ToInt32(Texto.Pegar_Numeros(objTitulo.Documento.Remove(objTitulo.Documento.Length - 2))) + 7).ToString() + "/" + cont.ToString();
                    strRetornoFatura += " Venc.: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy");
                    strRetornoFatura += " Valor.: R$ " + objTitulo.Valor_Emissao.ToString("n2");
                    strRetornoFatura += "| ";
                    cont++;
                }

                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
                {
                    // The billing text and withholding labels are appended to the invoice
                    // observations, and accents are removed from the whole result.
                    objLoteRps.Descricao_RPS = objLoteRps.Descricao_RPS + strRetornoFatura + texto;
                    objLoteRps.Descricao_RPS = CALTARIX.Funcoes.Texto.Remover_Acentos(objLoteRps.Descricao_RPS);
                }
            }
            else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RF")
            {
                // On RF only INSS is withheld, at 11, and only when the taker is set to withhold
                // it; 1000.00 gives 110.00.
                if (objLoteRps.Tipo_Recolhimento_INSS == eTipDeRecolhimento_INSS.devedor_INSS_Tomador)
                {
                    objLoteRps.Aliquota_PIS = 0;
                    objLoteRps.Aliquota_COFINS = 0;
                    objLoteRps.Aliquota_INSS = 11;
                    objLoteRps.Aliquota_IR = 0;
                    objLoteRps.Aliquota_CSLL = 0;

                    objLoteRps.Valor_PIS = 0;
                    objLoteRps.Valor_COFINS = 0;
                    objLoteRps.Valor_INSS = objNota_Fiscal.Total_Nota * objLoteRps.Aliquota_INSS / 100;
                    objLoteRps.Valor_IR = 0;
                    objLoteRps.Valor_CSLL = 0;

                    string texto = " ";
                    decimal valorRetencao = objLoteRps.Valor_INSS;
                    if (valorRetencao > 0)
                    {
                        texto = texto + " RETENCOES |";
                        texto = texto + " INSS 11% |";
                    }
                    // In this branch the ISS is added only when the taker pays it.
                    if (objLoteRps.Tipo_Recolhimento == eTipDeRecolhimento.devedorPeloTomador)
                        valorRetencao += objLoteRps.Aliquota_Atividade * objNota_Fiscal.Total_Produtos_Servicos / 100;
                    
                    // Same order as the JALRELIX branch: adjust receivables and record the
                    // retention, reload, then build the billing text from the reloaded
                    // receivables.
                    Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, valorRetencao, objLoteRps);
                    objNota_Fiscal.Carregar();

                    int cont = 1;

                    string strRetornoFatura = "Fatura: |";
                    foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                    {
                        strRetornoFatura += " Doc: " + (Convert.ToInt32(Texto.Pegar_Numeros(objTitulo.Documento.Remove(objTitulo.Documento.Length - 2))) + 7).ToString() + "/" + cont.ToString();
                        strRetornoFatura += " Venc.: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy");
                        strRetornoFatura += " Valor.: R$ " + objTitulo.Valor_Emissao.ToString("n2");
                        strRetornoFatura += "| ";
                        cont++;
                    }

                    objLoteRps.Descricao_RPS = objLoteRps.Descricao_RPS + strRetornoFatura + texto;
                    objLoteRps.Descricao_RPS = CALTARIX.Funcoes.Texto.Remover_Acentos(objLoteRps.Descricao_RPS);
                }
                else
                {
                    // When the taker does not withhold INSS, RF gets all zeros and no database
                    // change, even if the taker owes the ISS.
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
            else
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

        /// <summary>
        /// Spreads a retention over the invoice's receivables in proportion to each one's issue
        /// value, then records the withheld amounts on the invoice record. It does nothing for a
        /// zero or negative retention, or when the procedure returns no row or a row whose
        /// fiou_nsu_date is not blank.
        /// </summary>
        public void Atualiza_Retencao_Valor_Titulo(clsNota_Fiscal_Propria objNota_Fiscal, decimal Valor_Retencao, clsLoteRps objLoteRps)
        {
            if (Valor_Retencao <= 0)
                return;

            DataTable myDataTable = new DataTable();
            Stored_Procedure mySP2 = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Valor_Retencao");
            mySP2.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);

            // The result is read as a DataSet, and only the first row of its first table is
            // checked.
            this.myConexao.Carregar_Stored_Procedure(mySP2, ConexaoSqlClient.eTipo_Retorno_SP.RetornaDataSet);

            myDataTable = mySP2.Retorno_DataSet.Tables[0];

            if (mySP2.Retorno_DataSet.Tables[0].Rows.Count > 0 && string.IsNullOrWhiteSpace(myDataTable.Rows[0]["fiou_nsu_date"].ToString()))
            {
                SQLEdit myEdit;
                decimal valorTituloAjustado = 0;
                foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    // Each receivable loses its share of the retention. A 600.00 receivable on a
                    // 1000.00 invoice with 111.50 retained becomes 600 − 0.6 × 111.50 = 533.10. A
                    // zero Total_Nota makes this decimal division throw.
                    valorTituloAjustado = objTitulo.Valor_Emissao - (objTitulo.Valor_Emissao / objNota_Fiscal.Total_Nota) * Valor_Retencao;

                    myEdit = new SQLEdit();
                    // Both the net and gross values of the receivable get the adjusted amount; the
                    // key goes through Texto_Sql before entering the WHERE text.
                    myEdit.Edit("Account_ToReceive", string.Format("WHERE tore_pkey = '{0}'", Texto_Sql(objTitulo.Pkey)), SQLEdit.eType.Update);
                    myEdit.Fd("tore_valu_liqu", valorTituloAjustado, SQLEdit.eSQLEdit_DataType.Number);
                    myEdit.Fd("tore_valu", valorTituloAjustado, SQLEdit.eSQLEdit_DataType.Number);
                    myEdit.CreateSQL();
                    this.myConexao.Executar_Sql(myEdit.SQL);

                    myEdit = new SQLEdit();
                    // Only the movement row with code 010001 for this receivable is updated, to
                    // the same adjusted amount.
                    myEdit.Edit("Account_ToReceive_Moviment", string.Format("WHERE remo_tore_fkey = '{0}' and remo_mofi_fkey = '{1}'", Texto_Sql(objTitulo.Pkey), "010001"), SQLEdit.eType.Update);
                    myEdit.Fd("remo_valu", valorTituloAjustado, SQLEdit.eSQLEdit_DataType.Number);
                    myEdit.CreateSQL();

                    this.myConexao.Executar_Sql(myEdit.SQL);

                }

                myEdit = new SQLEdit();
                myEdit.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_pkey = '{0}'", Texto_Sql(objNota_Fiscal.Pkey)), SQLEdit.eType.Update);
                // This stores the retention passed in less the federal amounts, which leaves the
                // ISS part.
                myEdit.Fd("fiou_iss_valor_retido_fonte", Valor_Retencao - (objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL), SQLEdit.eSQLEdit_DataType.Number);
                // Sets fiou_nsu_date, the column the check above requires to be blank, to the
                // local clock time; the IRRF and social security bases are both the full
                // Total_Nota.
                myEdit.Fd("fiou_nsu_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.DateTime);
                myEdit.Fd("fiou_pis_valor_retido_fonte", objLoteRps.Valor_PIS, SQLEdit.eSQLEdit_DataType.Number);
                myEdit.Fd("fiou_cofins_valor_retido_fonte", objLoteRps.Valor_COFINS, SQLEdit.eSQLEdit_DataType.Number);
                myEdit.Fd("fiou_csll_valor_retido_fonte", objLoteRps.Valor_CSLL, SQLEdit.eSQLEdit_DataType.Number);
                myEdit.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.Number);
                myEdit.Fd("fiou_irrf_valor_retido_fonte", objLoteRps.Valor_IR, SQLEdit.eSQLEdit_DataType.Number);
                myEdit.Fd("fiou_prev_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.Number);
                myEdit.Fd("fiou_prev_valor_retido_fonte", objLoteRps.Valor_INSS, SQLEdit.eSQLEdit_DataType.Number);
                myEdit.CreateSQL();
                this.myConexao.Executar_Sql(myEdit.SQL);                
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so d'agua
        /// becomes d''agua; a null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string Texto_Sql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Queries the billing procedure for this customer with the emission date as both start and
        /// end. Returns true when the first row's fiou_valu is at least 667.00; 666.99, or no rows
        /// at all, gives false.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            decimal vlFaturamentoMinimo = decimal.Divide(66700, 100);
            bool retorno = false;

            System.Data.DataTable myDataTable = new System.Data.DataTable();
            Stored_Procedure mySP1 = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            mySP1.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            mySP1.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            mySP1.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID);

            this.myConexao.Carregar_Stored_Procedure(mySP1, ConexaoSqlClient.eTipo_Retorno_SP.RetornaDataSet);

            myDataTable = mySP1.Retorno_DataSet.Tables[0];
            if (mySP1.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToDecimal(myDataTable.Rows[0]["fiou_valu"]) < vlFaturamentoMinimo)
                    retorno = false;
                else
                    retorno = true;
            }
            return retorno;
        }
        /// <summary>
        /// Same query and rule as the IRPF check, with a threshold of 215.27: that amount or more
        /// returns true, while less or no rows returns false.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            decimal vlFaturamentoMinimo = decimal.Divide(21527, 100);
            bool retorno = false;

            System.Data.DataTable myDataTable = new System.Data.DataTable();
            Stored_Procedure mySP1 = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            mySP1.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            mySP1.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            mySP1.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID);

            this.myConexao.Carregar_Stored_Procedure(mySP1,ConexaoSqlClient.eTipo_Retorno_SP.RetornaDataSet);

            myDataTable = mySP1.Retorno_DataSet.Tables[0];
            if (mySP1.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToDecimal(myDataTable.Rows[0]["fiou_valu"]) < vlFaturamentoMinimo)
                    retorno = false;
                else
                    retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Asks for the status of a sent batch; the lot number sent is the stored lot receipt
        /// number as an integer, which throws if it is not numeric.
        /// </summary>
        public void Monta_ReqConsultaLote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsCabecalho cCabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            cCabecalho.Cod_Cidade = "6291";
            cCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;
            
            clsLoteRps cLoteRps = new clsLoteRps();
            cLoteRps.Numero_Lote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote);
            cCabecalho.Lote_Rps.Add(cLoteRps);

            cCabecalho.Gerar_Xml_ReqConsultaLote();
        }
        /// <summary>
        /// Queries one invoice either by NFS-e number, with the lot receipt number sent as
        /// Codigo_Verificacao, or by RPS number; both carry the branch's municipal registration.
        /// </summary>
        public void Monta_ReqConsultaNFSeRPS(clsNota_Fiscal_Propria objNota_Fiscal, eTipo_Consulta Tipo_Consulta)
        {
            clsCabecalho cCabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            cCabecalho.Cod_Cidade = "6291";
            cCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            clsLoteRps cLoteRps = new clsLoteRps();
            if (Tipo_Consulta == eTipo_Consulta.Por_Numero_NFSe)
            {
                cLoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
                cLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                cLoteRps.Codigo_Verificacao = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
                cCabecalho.Lote_Rps.Add(cLoteRps);
            }
            else
            {
                cLoteRps.Numero_RPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
                cLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                cCabecalho.Lote_Rps.Add(cLoteRps);
            }

            cCabecalho.Gerar_Xml_ReqConsultaNFSeRPS(Tipo_Consulta);
        }
        /// <summary>
        /// Queries invoices issued between the two dates given; the single RPS also carries this
        /// invoice's number and the branch registration.
        /// </summary>
        public void Monta_ReqConsultaNotas(clsNota_Fiscal_Propria objNota_Fiscal, DateTime DataInicial, DateTime DataFinal)
        {
            clsCabecalho cCabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            cCabecalho.Cod_Cidade = "6291";
            cCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;
            cCabecalho.Data_Inicio = DataInicial;
            cCabecalho.Data_Fim = DataFinal;

            clsLoteRps cLoteRps = new clsLoteRps();
            cLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            cLoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
            cCabecalho.Lote_Rps.Add(cLoteRps);

            cCabecalho.Gerar_Xml_ReqConsultaNotas();
        }
        /// <summary>
        /// Asks for the branch's RPS sequence, identified only by CNPJ and municipal registration.
        /// </summary>
        public void Monta_ReqConsultaSequenciaRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsCabecalho cCabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            cCabecalho.Cod_Cidade = "6291";
            cCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            clsLoteRps cLoteRps = new clsLoteRps();
            cLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            cCabecalho.Lote_Rps.Add(cLoteRps);

            cCabecalho.Gerar_Xml_ReqConsultaSequenciaRps();
        }
        /// <summary>
        /// Builds a cancellation request for one NFS-e with a fixed reason text; the invoice number
        /// must be numeric for Convert.ToInt32.
        /// </summary>
        public void Monta_ReqCancelamentoNFSe(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsCabecalho cCabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            cCabecalho.Cod_Cidade = "6291";
            cCabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            clsLoteRps cLoteRps = new clsLoteRps();
            cLoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            cLoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
            cLoteRps.Codigo_Verificacao = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            cLoteRps.Motivo_Cancelamento = "Cancelado por erro operacional";
            cCabecalho.Lote_Rps.Add(cLoteRps);

            cCabecalho.Gerar_Xml_ReqCancelamentoNFSe();
        }

        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string path = string.Empty;

            path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;
            if (Texto.Pegar_Direita(path, 1) != "\\")
                path = path + "\\";
            path = path + @"nfse\" + Ultima_Pasta + @"\";

            return path;
        }
    }    
}
