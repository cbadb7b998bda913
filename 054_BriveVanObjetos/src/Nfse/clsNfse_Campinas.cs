/*
 * Builds municipal service-invoice (NFS-e) XML requests from in-memory fiscal notes, and for a
 * submission batch it also works out federal withholdings and writes the reduced amounts back to
 * the database. Monta_Envio_Lote fills one header with one RPS entry per note, calls
 * Calcula_Impostos for each note, then asks the header to write the submission XML.
 * Calcula_Impostos uses the two Destaca_* threshold queries to pick rates, then passes the total
 * withheld to Atualiza_Retencao_Valor_Titulo. That method changes receivables and the note row
 * only once per note. The Monta_Req* methods build single-entry query and cancellation requests,
 * and every request goes to the folder that Retorna_Path builds.
 */
using EVRANO;
using EVRANO.Funcoes;
using EVRANO.NFSe.Schemas.Campinas;
using System;
using System.Collections.Generic;
using System.Text;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Works through the inherited connection myConexao for server queries, stored procedures and
    /// SQL updates, so both constructors just hand the session and the connection (or connection
    /// string) to ClasseBase.
    /// </summary>
    public class clsNfse_Campinas : ClasseBase
    {
        public clsNfse_Campinas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNfse_Campinas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        private Boolean Carregado { get { return myCarregado; } }

        #region Métodos
        private void Salvar() { }
        private void Carregar() { }

        /// <summary>
        /// The list must hold at least one note, because header fields are read from element 0
        /// before the loop. An empty list throws on that index before any XML is written. All notes
        /// share the first note's branch for the sender data and the output path.
        /// </summary>
        public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)
        {
            clsCabecalho obj_Cabecalho = new clsCabecalho(Retorna_Path(objNotas_Fiscais[0], "Envio"));
            obj_Cabecalho.Cod_Cidade = objNotas_Fiscais[0].Filial.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
            obj_Cabecalho.CPF_CNPJ_Remetente = objNotas_Fiscais[0].Filial.CNPJ;
            obj_Cabecalho.Razao_Social_Remetente =  Texto.Remover_Caracter_Especial(objNotas_Fiscais[0].Filial.Razao_Social);
            obj_Cabecalho.Transacao = "true";
            // Seeded with the first note's date and lowered inside the loop, so the header ends up
            // carrying the earliest emission date in the batch, while Data_Fim is the current
            // server date.
            obj_Cabecalho.Data_Inicio = objNotas_Fiscais[0].Data_Emissao;
            obj_Cabecalho.Data_Fim = myConexao.Pegar_Data_Servidor();
            obj_Cabecalho.Qtd_RPS = objNotas_Fiscais.Count;
            obj_Cabecalho.Versao = "2";
            obj_Cabecalho.Metodo_Envio = "WS";
            obj_Cabecalho.Valor_Deducoes = 0;
            obj_Cabecalho.Nome_Banco_Dados_Servidor = myConexao.Pegar_Nome_Banco_Dados_Servidor();
            // Each note becomes one RPS entry. Entries are added to the header before their
            // services and taxes are filled in, so later changes to obj_LoteRps still reach the
            // generated XML through the same object.
            foreach (clsNota_Fiscal_Propria objNota_Fiscal in objNotas_Fiscais)
            {
                if (objNota_Fiscal.Data_Emissao < obj_Cabecalho.Data_Inicio)
                    obj_Cabecalho.Data_Inicio = objNota_Fiscal.Data_Emissao;

                // Sums each note's total into the header's service value. With notes of 100 and
                // 250, Valor_Total_Servicos rises by 350 over the batch.
                obj_Cabecalho.Valor_Total_Servicos += objNota_Fiscal.Total_Nota;
                clsLoteRps obj_LoteRps = new clsLoteRps();
                obj_LoteRps.Numero_Lote = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno;
                obj_LoteRps.Filial = objNota_Fiscal.Filial.ID;
                obj_LoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                obj_LoteRps.Razao_Social_Prestador = Texto.Remover_Caracter_Especial(objNota_Fiscal.Filial.Razao_Social);
                obj_LoteRps.Tipo_RPS = "RPS";
                obj_LoteRps.Serie_RPS = "NF";
                obj_LoteRps.Numero_RPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
                obj_LoteRps.Data_Emissao_RPS = objNota_Fiscal.Data_Emissao;
                obj_LoteRps.Situacao_RPS = "N";
                obj_LoteRps.Serie_RPS_Substituido = string.Empty;
                obj_LoteRps.Numero_RPS_Substituido = string.Empty;
                obj_LoteRps.Numero_NFSe_Substituida = string.Empty;
                obj_LoteRps.Data_Emissao_NFSe_Substituida = DateTime.MinValue;
                obj_LoteRps.Serie_Prestacao = "99";

                // The buyer's municipal registration is sent only when the buyer's city name,
                // uppercased, equals CAMPINAS. Any other city gets an empty value.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.Nome.ToUpper() == "CAMPINAS")
                    obj_LoteRps.Inscricao_Municipal_Tomador = objNota_Fiscal.Destinatario.Cliente.IM;
                else
                    obj_LoteRps.Inscricao_Municipal_Tomador = "";

                // CNPJ takes priority, and CPF is used only when CNPJ is exactly an empty string.
                if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                    obj_LoteRps.CPF_CNPJ_Tomador = objNota_Fiscal.Destinatario.CNPJ;
                else
                    obj_LoteRps.CPF_CNPJ_Tomador = objNota_Fiscal.Destinatario.CPF;
                obj_LoteRps.Razao_Social_Tomador = Texto.Remover_Caracter_Especial(objNota_Fiscal.Destinatario.Razao_Social);
                obj_LoteRps.Tipo_Logradouro_Tomador = string.Empty;
                obj_LoteRps.Logradouro_Tomador = objNota_Fiscal.Destinatario.Endereco.Logradouro;
                obj_LoteRps.Numero_Endereco_Tomador = objNota_Fiscal.Destinatario.Endereco.Numero;
                obj_LoteRps.Tipo_Bairro_Tomador = "";
                obj_LoteRps.Bairro_Tomador = objNota_Fiscal.Destinatario.Endereco.Bairro;
                obj_LoteRps.Cod_Cidade_Tomador = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                obj_LoteRps.Cidade_Tomador_Descricao = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
                obj_LoteRps.CEP_Tomador = objNota_Fiscal.Destinatario.Endereco.CEP;
                obj_LoteRps.Email_Tomador = objNota_Fiscal.Destinatario.Email_NFe;
                // Copies whatever activity code the header already holds. For the first note this
                // may still be empty, and the item loop below fills it from the first item's
                // product.
                obj_LoteRps.Codigo_Atividade = obj_Cabecalho.Codigo_Atividade;

                // For one specific server database, the place of service comes from the delivery
                // address. Any exception while reading it, such as a missing delivery record,
                // falls back to the client's commercial address. Every other database uses the
                // issuing branch's city.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "RF") // TRATAMENTO TEMPORÁRIO
                {
                    try
                    {
                        obj_LoteRps.Municipio_Prestacao = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                        obj_LoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Entrega.Endereco.Cidade.Nome;
                    }
                    catch
                    {
                        obj_LoteRps.Municipio_Prestacao = objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_SIAFI.ToString("0000000");
                        obj_LoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.Nome;
                    }
                }
                else
                {
                    obj_LoteRps.Municipio_Prestacao = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_SIAFI.ToString("0000000");
                    obj_LoteRps.Municipio_Prestacao_Descricao = objNota_Fiscal.Filial.Endereco.Cidade.Nome;
                }
                obj_LoteRps.Operacao = eOperacao.A_Tributar;

                if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
                    obj_LoteRps.Tipo_Recolhimento = eTipDeRecolhimento.Retido_na_Fonte;
                else
                    obj_LoteRps.Tipo_Recolhimento = eTipDeRecolhimento.Não_Retido;

                if (objNota_Fiscal.Destinatario.Cliente.INSS_Retido_Fonte)
                    obj_LoteRps.Tipo_Recolhimento_INSS = eTipDeRecolhimento_INSS.Retido_na_Fonte;
                else
                    obj_LoteRps.Tipo_Recolhimento_INSS = eTipDeRecolhimento_INSS.Não_Retido;

                // Only the Simples Nacional regime gets the Simples taxation code. The
                // excess-revenue case and every other regime both end up as
                // Tributado_no_Municipio.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    obj_LoteRps.Tributacao = eTributacao.Tributado_no_Municipio_do_Simples_Nacional;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    obj_LoteRps.Tributacao = eTributacao.Tributado_no_Municipio;
                else
                    obj_LoteRps.Tributacao = eTributacao.Tributado_no_Municipio;
                obj_LoteRps.Descricao_RPS = objNota_Fiscal.Observacoes;
                obj_LoteRps.Motivo_Cancelamento = string.Empty;
                // Splits each phone string by position: the first two characters become the area
                // code and the last eight become the number. A ten-digit value therefore yields a
                // 2-digit code and the remaining 8 digits.
                obj_LoteRps.DDD_Prestador = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.Telefone, 2);
                obj_LoteRps.Telefone_Prestador = Texto.Pegar_Direita(objNota_Fiscal.Filial.Telefone, 8);
                obj_LoteRps.DDD_Tomador = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 2);
                obj_LoteRps.Telefone_Tomador = Texto.Pegar_Direita(objNota_Fiscal.Destinatario.Telefone, 8);
                obj_Cabecalho.Lote_Rps.Add(obj_LoteRps);

                clsServico obj_Servico = new clsServico();
                foreach (clsNota_Fiscal_Propria_Item objNota_Fiscal_Item in objNota_Fiscal.Itens)
                {
                    // The header's activity code is taken from the first item processed while it
                    // is still empty. Once set it is never replaced, so every later RPS gets that
                    // same code through the assignment above.
                    if (obj_Cabecalho.Codigo_Atividade == string.Empty)
                    {
                        obj_Cabecalho.Codigo_Atividade = objNota_Fiscal_Item.Produto.Servico_Cod_Atividade;
                        obj_LoteRps.Codigo_Atividade = obj_Cabecalho.Codigo_Atividade;
                    }
                    obj_Servico = new clsServico();

                    // A blank description, including one made only of spaces, falls back to the
                    // technical description. Either way accents are stripped before the text goes
                    // into the XML.
                    if (objNota_Fiscal_Item.Descricao.Trim() == string.Empty)
                        obj_Servico.Discriminacao_Servico = Texto.Remover_Acentos(objNota_Fiscal_Item.Descricao_Tecnica);
                    else
                        obj_Servico.Discriminacao_Servico = Texto.Remover_Acentos(objNota_Fiscal_Item.Descricao);

                    // Overwritten on each item, so the RPS keeps the ISS rate of the note's last
                    // item. Calcula_Impostos later uses that rate for the ISS part of the
                    // withholding.
                    obj_LoteRps.Aliquota_Atividade = objNota_Fiscal_Item.ISS_Aliquota;

                    obj_Servico.Quantidade = objNota_Fiscal_Item.Quantidade;
                    obj_Servico.Valor_Unitario = objNota_Fiscal_Item.Valor_Unitario;
                    // Computed here from unit price times quantity rather than taken from a stored
                    // item total. For example, 3 × 50.00 gives 150.00.
                    obj_Servico.Valor_Total = objNota_Fiscal_Item.Valor_Unitario * objNota_Fiscal_Item.Quantidade;

                    obj_LoteRps.Servico.Add(obj_Servico);
                }
                // Runs after every item is processed, so Aliquota_Atividade and the withholding
                // flags set above are already in place when the taxes and the final description
                // are worked out.
                Calcula_Impostos(objNota_Fiscal, obj_LoteRps);
            }
            // The XML is written only after all notes are processed, so the header's totals and
            // dates cover the whole batch.
            obj_Cabecalho.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Fills the federal rates and amounts on one RPS, chosen by server database name and by
        /// the buyer's profile. In the branches that withhold, it also appends invoice and tax text
        /// to the description and updates the receivables. Any other database gets all rates and
        /// amounts set to zero, with no database writes.
        /// </summary>
        public void Calcula_Impostos(clsNota_Fiscal_Propria objNota_Fiscal, clsLoteRps objLoteRps)
        {
            if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
            {
                // Individuals, MEI clients and clients below both thresholds end up with zero
                // federal withholding. Simples Nacional companies can have only IR withheld.
                if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    if (objNota_Fiscal.Destinatario.Cliente.Simples_Nacional)
                    {
                        objLoteRps.Aliquota_PIS = 0;
                        objLoteRps.Aliquota_COFINS = 0;
                        objLoteRps.Aliquota_INSS = 0;
                        // IR at 1.5% applies only when the client's service billing for the
                        // emission date reaches the IRPF threshold. The amount is always
                        // Total_Nota × rate / 100.
                        if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                            objLoteRps.Aliquota_IR = 1.50;
                        else
                            objLoteRps.Aliquota_IR = 0;
                        objLoteRps.Aliquota_CSLL = 0;
                        objLoteRps.Valor_PIS = 0;
                        objLoteRps.Valor_COFINS = 0;
                        objLoteRps.Valor_INSS = 0;
                        objLoteRps.Valor_IR = objNota_Fiscal.Total_Nota * (objLoteRps.Aliquota_IR / 100);
                        objLoteRps.Valor_CSLL = 0;
                    }
                    else
                    {
                        // M.E.I.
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
                            // PIS 0.65%, COFINS 3% and CSLL 1% apply together only when the
                            // billing reaches the PCC threshold. The IR check is separate, so a
                            // client can have IR alone. On a 1000.00 note with both thresholds
                            // met: PIS 6.50, COFINS 30.00, IR 15.00 and CSLL 10.00, which sum to
                            // 61.50.
                            if (Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(objNota_Fiscal))
                            {
                                objLoteRps.Aliquota_PIS = 0.65;
                                objLoteRps.Aliquota_COFINS = 3;
                                objLoteRps.Aliquota_INSS = 0;
                                if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                                    objLoteRps.Aliquota_IR = 1.50;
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
                                    objLoteRps.Aliquota_IR = 1.50;
                                else
                                    objLoteRps.Aliquota_IR = 0;
                                objLoteRps.Aliquota_CSLL = 0;
                            }
                            objLoteRps.Valor_PIS = objNota_Fiscal.Total_Nota * (objLoteRps.Aliquota_PIS / 100);
                            objLoteRps.Valor_COFINS = objNota_Fiscal.Total_Nota * (objLoteRps.Aliquota_COFINS / 100);
                            objLoteRps.Valor_INSS = 0;
                            objLoteRps.Valor_IR = objNota_Fiscal.Total_Nota * (objLoteRps.Aliquota_IR / 100);
                            objLoteRps.Valor_CSLL = objNota_Fiscal.Total_Nota * (objLoteRps.Aliquota_CSLL / 100);
                        }
                    }
                }
                else // PESSOA FISICA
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

                // Starts with a space and adds fixed labels only for amounts above zero. The
                // percentages in the labels are literal text, not read from the rates.
                string Linha_Impostos1 = " ";
                double Total_Retencoes = objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL;
                if (Total_Retencoes > 0)
                    Linha_Impostos1 += " RETENCOES |";
                if (objLoteRps.Valor_IR > 0)
                    Linha_Impostos1 += " IRRF 1,5% |";
                if (objLoteRps.Valor_PIS > 0)
                    Linha_Impostos1 += " PIS 0,65% |";
                if (objLoteRps.Valor_COFINS > 0)
                    Linha_Impostos1 += " COFINS 3,00% |";
                if (objLoteRps.Valor_CSLL > 0)
                    Linha_Impostos1 += " CSLL 1,00% |";

                // The federal total is extended with ISS only when ISS is withheld at source,
                // computed as the activity rate over the products-and-services total. With a 5%
                // rate on 1000.00, 50.00 is added to 61.50, giving 111.50.
                double valor_retencao = objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL;
                if (objLoteRps.Tipo_Recolhimento == eTipDeRecolhimento.Retido_na_Fonte)  // tipo de recolhimento 2 = retido, 1 = nao retido
                {
                    valor_retencao += objLoteRps.Aliquota_Atividade * objNota_Fiscal.Total_Produtos_Servicos / 100;
                }
                // Withholdings of zero or less make the update return at once, so a note with
                // nothing withheld leaves its receivables untouched.
                Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, valor_retencao, objLoteRps);

                // Reloads the note after the possible database update, before its receivables are
                // read for the invoice line below.
                objNota_Fiscal.Carregar();

                int Seq = 1;
                string Linha_Faturas1 = "Fatura: |";

                foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    // Each receivable's document number drops its last two characters, runs
                    // through Texto.Pegar_Numeros, is parsed as an int, has 7 added and gets "/"
                    // plus a 1-based sequence. A document whose remainder is not numeric makes
                    // Convert.ToInt32 throw.
                    Linha_Faturas1 = Linha_Faturas1 + " Doc: " + (Convert.ToInt32(Texto.Pegar_Numeros(objTitulo_Receber.Documento.Remove(objTitulo_Receber.Documento.Length - 2))) + 7).ToString() + "/" + Seq.ToString();
                    Linha_Faturas1 = Linha_Faturas1 + " Venc.: " + objTitulo_Receber.Vencimento_Atual.ToString("dd/MM/yyyy");
                    Linha_Faturas1 = Linha_Faturas1 + " Valor.: R$ " + objTitulo_Receber.Valor_Emissao.ToString("n2");
                    Linha_Faturas1 += "| ";
                    Seq++;
                }

                // Appends the invoice list and then the tax labels to the note's observations, and
                // strips accents from the combined text.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
                {
                    objLoteRps.Descricao_RPS = objLoteRps.Descricao_RPS + Linha_Faturas1 + Linha_Impostos1;
                    objLoteRps.Descricao_RPS = Texto.Remover_Acentos(objLoteRps.Descricao_RPS);
                }
            }
            else
            {
                // For this database only INSS is considered, at 11% of Total_Nota. It applies only
                // when the client is flagged for INSS withholding, which Monta_Envio_Lote copied
                // into Tipo_Recolhimento_INSS. Otherwise all amounts are zeroed and the
                // description is left as is.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RF")
                {
                    if (objLoteRps.Tipo_Recolhimento_INSS == eTipDeRecolhimento_INSS.Retido_na_Fonte)
                    {
                        objLoteRps.Aliquota_PIS = 0;
                        objLoteRps.Aliquota_COFINS = 0;
                        objLoteRps.Aliquota_INSS = 11;
                        objLoteRps.Aliquota_IR = 0;
                        objLoteRps.Aliquota_CSLL = 0;
                        objLoteRps.Valor_PIS = 0;
                        objLoteRps.Valor_COFINS = 0;
                        objLoteRps.Valor_INSS = objNota_Fiscal.Total_Nota * (objLoteRps.Aliquota_INSS / 100);
                        objLoteRps.Valor_IR = 0;
                        objLoteRps.Valor_CSLL = 0;

                        string Linha_Impostos1 = " ";
                        double Total_Retencoes = objLoteRps.Valor_INSS;
                        if (Total_Retencoes > 0)
                        {
                            Linha_Impostos1 += " RETENCOES |";
                            Linha_Impostos1 += " INSS 11% |";
                        }

                        // ISS is added here only when ISS itself is withheld at source.
                        double valor_retencao = valor_retencao = Total_Retencoes;
                        if (objLoteRps.Tipo_Recolhimento == eTipDeRecolhimento.Retido_na_Fonte)
                            valor_retencao += objLoteRps.Aliquota_Atividade * objNota_Fiscal.Total_Produtos_Servicos / 100;

                        // Follows the same order as the other branch: update the titles, reload
                        // the note, then build the invoice line from the reloaded receivables.
                        Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, valor_retencao, objLoteRps);

                        objNota_Fiscal.Carregar();

                        int Seq = 1;
                        string Linha_Faturas1 = "Fatura: |";

                        foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                        {
                            Linha_Faturas1 = Linha_Faturas1 + " Doc: " + (Convert.ToInt32(Texto.Pegar_Numeros(objTitulo_Receber.Documento.Remove(objTitulo_Receber.Documento.Length - 2))) + 7).ToString() + "/" + Seq.ToString();
                            Linha_Faturas1 = Linha_Faturas1 + " Venc.: " + objTitulo_Receber.Vencimento_Atual.ToString("dd/MM/yyyy");
                            Linha_Faturas1 = Linha_Faturas1 + " Valor.: R$ " + objTitulo_Receber.Valor_Emissao.ToString("n2");
                            Linha_Faturas1 += "| ";
                            Seq++;
                        }

                        objLoteRps.Descricao_RPS = objLoteRps.Descricao_RPS + Linha_Faturas1 + Linha_Impostos1;
                        objLoteRps.Descricao_RPS = Texto.Remover_Acentos(objLoteRps.Descricao_RPS);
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
        }

        /// <summary>
        /// Spreads the total withholding across the note's receivables in proportion to each one's
        /// share of Total_Nota, and stores the withheld amounts on the note row. Both the
        /// receivable and movement rows get the reduced value.
        /// </summary>
        public void Atualiza_Retencao_Valor_Titulo(clsNota_Fiscal_Propria objNota_Fiscal, double Valor_Retencao, clsLoteRps objLoteRps)
        {
            if (Valor_Retencao <= 0)
                return;

            System.Data.DataTable objdt = new System.Data.DataTable();
            Stored_Procedure objSp = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Valor_Retencao");
            objSp.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.VarChar, objNota_Fiscal.Pkey);
            myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            objdt = objSp.Retorno_DataSet.Tables[0];
            // Changes are made only when the check procedure returns a row whose fiou_nsu_date is
            // blank. That field is set to now at the end, so later calls for the same note skip
            // all updates and the titles are not reduced twice.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (string.IsNullOrWhiteSpace(objdt.Rows[0]["fiou_nsu_date"].ToString()))
                {
                    SQLEdit objEdit;
                    StringBuilder objSQL_Alteracoes = new StringBuilder();
                    foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                    {
                        double valor_titulo = 0;
                        // A 400.00 title on a 1000.00 note with 61.50 withheld becomes 400.00 −
                        // 0.4 × 61.50 = 375.40. Across all titles the reductions add up to the
                        // full withholding when the titles sum to Total_Nota.
                        valor_titulo = objTitulo_Receber.Valor_Emissao - ((objTitulo_Receber.Valor_Emissao / objNota_Fiscal.Total_Nota) * Valor_Retencao);

                        objEdit = new SQLEdit();
                        // Single quotes in the ID are doubled before it is placed inside the
                        // quoted WHERE value. The same is done for the movement row and for the
                        // note key below.
                        objEdit.Edit("Account_ToReceive", string.Format("WHERE tore_pkey = '{0}'", Convert.ToString(objTitulo_Receber.ID).Replace("'", "''")), SQLEdit.eType.Edit);
                        objEdit.Fd("tore_valu_liqu", valor_titulo, SQLEdit.eSQLEdit_DataType.Currency);
                        objEdit.Fd("tore_valu", valor_titulo, SQLEdit.eSQLEdit_DataType.Currency);
                        objEdit.CreateSQL();
                        myConexao.Executar_Sql(objEdit.SQL);

                        objEdit = new SQLEdit();
                        // Only the movement rows for this title whose remo_mofi_fkey matches the
                        // fixed code get the new value. Other movements of the title are left
                        // unchanged.
                        objEdit.Edit("Account_ToReceive_Moviment", string.Format("WHERE remo_tore_fkey = '{0}' and remo_mofi_fkey = '{1}'", Convert.ToString(objTitulo_Receber.ID).Replace("'", "''"), "010001"), SQLEdit.eType.Edit);
                        objEdit.Fd("remo_valu", valor_titulo, SQLEdit.eSQLEdit_DataType.Currency);
                        objEdit.CreateSQL();
                        myConexao.Executar_Sql(objEdit.SQL);

                    }

                    objEdit = new SQLEdit();
                    objEdit.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_pkey = '{0}'", Convert.ToString(objNota_Fiscal.Pkey).Replace("'", "''")), SQLEdit.eType.Edit);
                    // The ISS-withheld field is the withholding amount less the federal amounts.
                    objEdit.Fd("fiou_iss_valor_retido_fonte", Valor_Retencao - (objLoteRps.Valor_PIS + objLoteRps.Valor_COFINS + objLoteRps.Valor_INSS + objLoteRps.Valor_IR + objLoteRps.Valor_CSLL), SQLEdit.eSQLEdit_DataType.Currency);
                    objEdit.Fd("fiou_nsu_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.DateTime);
                    objEdit.Fd("fiou_pis_valor_retido_fonte", objLoteRps.Valor_PIS, SQLEdit.eSQLEdit_DataType.Currency);
                    objEdit.Fd("fiou_cofins_valor_retido_fonte", objLoteRps.Valor_COFINS, SQLEdit.eSQLEdit_DataType.Currency);
                    objEdit.Fd("fiou_csll_valor_retido_fonte", objLoteRps.Valor_CSLL, SQLEdit.eSQLEdit_DataType.Currency);
                    // Total_Nota is stored as the base for both IRRF and the social-security
                    // withholding, alongside the amounts from the RPS.
                    objEdit.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.Currency);
                    objEdit.Fd("fiou_irrf_valor_retido_fonte", objLoteRps.Valor_IR, SQLEdit.eSQLEdit_DataType.Currency);
                    objEdit.Fd("fiou_prev_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.Currency);
                    objEdit.Fd("fiou_prev_valor_retido_fonte", objLoteRps.Valor_INSS, SQLEdit.eSQLEdit_DataType.Currency);
                    objEdit.CreateSQL();
                    myConexao.Executar_Sql(objEdit.SQL);
                }
            }
        }

        /// <summary>
        /// Returns true when the customer's service billing from the procedure's first row is at
        /// least 667.00. It returns false when the value is lower or when no row comes back. Start
        /// and end dates are both the note's emission date.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            //valor de referencia
            double Valor_Referencia = 667.00;
            double valor_facilitador = 0;

             valor_facilitador = Valor_Referencia;

            //retorno
            bool Valor_Retorno = false;

            System.Data.DataTable objdt = new System.Data.DataTable();
            Stored_Procedure objSp = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            objSp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            objSp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            objSp.Adicionar_Parametro("@fiou_cust_fkey", System.Data.SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID);
            myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            objdt = objSp.Retorno_DataSet.Tables[0];
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToDouble(objdt.Rows[0]["fiou_valu"]) < valor_facilitador)
                {
                    Valor_Retorno = false;
                }
                else
                {
                    Valor_Retorno = true;
                }
            }
            return Valor_Retorno;
        }

        /// <summary>
        /// Same query and rule as the IRPF check, but with a 215.27 threshold, so PCC withholding
        /// can start at a lower billing than IR. Each call runs the procedure again.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            //valor de referencia
            double Valor_Referencia = 215.27;
            double valor_facilitador = 0;

            valor_facilitador = Valor_Referencia;

            //retorno
            bool Valor_Retorno = false;

            System.Data.DataTable objdt = new System.Data.DataTable();
            Stored_Procedure objSp = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            objSp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            objSp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            objSp.Adicionar_Parametro("@fiou_cust_fkey", System.Data.SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID);
            myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            objdt = objSp.Retorno_DataSet.Tables[0];
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToDouble(objdt.Rows[0]["fiou_valu"]) < valor_facilitador)
                {
                    Valor_Retorno = false;
                }
                else
                {
                    Valor_Retorno = true;
                }
            }
            return Valor_Retorno;
        }

        /// <summary>
        /// Builds a batch status query from the note's stored receipt number. The number must be
        /// numeric, because it is parsed with Convert.ToInt32.
        /// </summary>
        public void Monta_ReqConsultaLote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsCabecalho obj_Cabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            obj_Cabecalho.Cod_Cidade = "6291";
            obj_Cabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            clsLoteRps obj_LoteRps = new clsLoteRps();
            obj_LoteRps.Numero_Lote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote);
            obj_Cabecalho.Lote_Rps.Add(obj_LoteRps);

            obj_Cabecalho.Gerar_Xml_ReqConsultaLote();
        }

        /// <summary>
        /// For an NFS-e lookup it sends the note number and the stored receipt as verification
        /// code. For any other type it sends the RPS number. Both cases include the provider's
        /// municipal registration and go out as one entry.
        /// </summary>
        public void Monta_ReqConsultaNFSeRPS(clsNota_Fiscal_Propria objNota_Fiscal, eTipo_Consulta Tipo_Consulta)
        {
            clsCabecalho obj_Cabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            obj_Cabecalho.Cod_Cidade = "6291";
            obj_Cabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            clsLoteRps obj_LoteRps = new clsLoteRps();
            if (Tipo_Consulta == eTipo_Consulta.NFSe)
            {
                obj_LoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
                obj_LoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                obj_LoteRps.Codigo_Verificacao = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
                obj_Cabecalho.Lote_Rps.Add(obj_LoteRps);
            }
            else
            {
                obj_LoteRps.Numero_RPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
                obj_LoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
                obj_Cabecalho.Lote_Rps.Add(obj_LoteRps);
            }
            obj_Cabecalho.Gerar_Xml_ReqConsultaNFSeRPS(Tipo_Consulta);
        }

        /// <summary>
        /// Sends the date range in the header plus the provider registration and the current note
        /// number in one entry.
        /// </summary>
        public void Monta_ReqConsultaNotas(clsNota_Fiscal_Propria objNota_Fiscal, DateTime DataInicial, DateTime DataFinal)
        {
            clsCabecalho obj_Cabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            obj_Cabecalho.Cod_Cidade = "6291";
            obj_Cabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;
            obj_Cabecalho.Data_Inicio = DataInicial;
            obj_Cabecalho.Data_Fim = DataFinal;

            clsLoteRps obj_LoteRps = new clsLoteRps();
            obj_LoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            obj_LoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
            obj_Cabecalho.Lote_Rps.Add(obj_LoteRps);

            obj_Cabecalho.Gerar_Xml_ReqConsultaNotas();
        }

        /// <summary>
        /// Needs only the sender CNPJ and the provider's municipal registration.
        /// </summary>
        public void Monta_ReqConsultaSequenciaRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsCabecalho obj_Cabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            obj_Cabecalho.Cod_Cidade = "6291";
            obj_Cabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            clsLoteRps obj_LoteRps = new clsLoteRps();
            obj_LoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            obj_Cabecalho.Lote_Rps.Add(obj_LoteRps);

            obj_Cabecalho.Gerar_Xml_ReqConsultaSequenciaRps();
        }

        /// <summary>
        /// Cancels one NFS-e by number and verification code. The reason is always the same fixed
        /// text.
        /// </summary>
        public void Monta_ReqCancelamentoNFSe(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsCabecalho obj_Cabecalho = new clsCabecalho(Retorna_Path(objNota_Fiscal, "Envio"));
            obj_Cabecalho.Cod_Cidade = "6291";
            obj_Cabecalho.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ;

            clsLoteRps obj_LoteRps = new clsLoteRps();
            obj_LoteRps.Inscricao_Municipal_Prestador = objNota_Fiscal.Filial.IM;
            obj_LoteRps.Numero_NFSe = Convert.ToInt32(objNota_Fiscal.Numero);
            obj_LoteRps.Codigo_Verificacao = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            obj_LoteRps.Motivo_Cancelamento = "Cancelado por erro operacional";
            obj_Cabecalho.Lote_Rps.Add(obj_LoteRps);
            obj_Cabecalho.Gerar_Xml_ReqCancelamentoNFSe();
        }

        /// <summary>
        /// Reads the branch's NFE_UNINFE_PATH parameter, adds a trailing backslash if missing, and
        /// appends nfse\&lt;folder&gt;\. For example, C:\dados with "Envio" becomes
        /// C:\dados\nfse\Envio\, and an empty parameter yields the relative nfse\Envio\.
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string Pasta = string.Empty;
            string NFSe_Path = string.Empty;
            Pasta = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;
            if (Texto.Pegar_Direita(Pasta, 1) != "\\")
                Pasta = string.Format("{0}\\", Pasta);

            return NFSe_Path = string.Format("{0}nfse\\{1}\\", Pasta, Ultima_Pasta);
        }

        #endregion
    }
}
