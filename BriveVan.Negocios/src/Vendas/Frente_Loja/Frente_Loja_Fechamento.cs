using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Vendas.Fechamento;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Frente_Loja
{
    ///<summary>
    /// Fechamento de pedido de venda pela frente de loja:
    ///
    /// - Preparar: monta os dados iniciais do `Fechamento_Venda` a partir do pedido 
    ///   (condição, consumidor, totais, retenção e parcelas), ligando nas opções 
    ///   `Consumidor_Editavel`, `Exigir_Cliente_Vendedor`, `Tipos_So_De_Receber` e 
    ///   `Tipos_De_Consumidor`.
    /// - Aplicar: recebe o retorno do fechamento e grava no pedido -- condição (se o 
    ///   operador escolheu), parcelas, tipos de pagamento, cartões das parcelas à 
    ///   vista e consumidor.
    ///</summary>
    public static class Frente_Loja_Fechamento
    {
        ///<summary>
        /// Monta os dados iniciais para o `Fechamento_Venda` a partir do pedido.
        ///
        /// `conferencia_extra` — conferência adicional repassada às opções do fechamento.
        ///</summary>
        public static Exception Preparar(
             Pedido_Venda pedido,
             Func<Fechamento_Venda, ConexaoSqlClient, Exception> conferencia_extra,
         out Fechamento_Venda.Dados_Iniciais dados,
             ConexaoSqlClient objConexao)
        {
            dados = null;

            try
            {
                if (pedido == null)
                    return new MensagemInformativa_Exception("Informe o pedido.");

                // Pedido com condição de pagamento e ainda sem parcelas: 
                // gera as parcelas da condição antes do cálculo.
                if ((pedido.Cabecalho.Pedido.Condicao_Pagamento_ID ?? string.Empty).Trim() != string.Empty
                    && pedido.Duplicatas.Duplicatas.Count == 0)
                {
                    Exception errapc = pedido.Refazer_Parcelas(out List<string> avisosApc, objConexao);

                    if (errapc != null)
                        return errapc;
                }

                // Calculo com as parcelas/percentuais que o pedido já tem
                Exception err = pedido.Calcular(out Venda_Calculo calculos, objConexao);

                if (err != null)
                    return err;

                clsPedido_Venda cab = pedido.Cabecalho.Pedido;

                // Both values are rounded before subtracting. For example, a total of 100.00 and a
                // net after retention of 98.50 give a retention of 1.50.
                Fechamento_Venda.Dados_Iniciais d = new Fechamento_Venda.Dados_Iniciais()
                {
                    Total = Venda_Arredondamento.Valor(calculos.Total),
                    Retencao_Fonte = Venda_Arredondamento.Valor(calculos.Total) - Venda_Arredondamento.Valor(calculos.Total_Liquido_Retencao),
                    Cliente_ID = (cab.Cliente_ID ?? string.Empty).Trim(),
                    Filial_ID = (cab.Filial_ID ?? string.Empty).Trim(),
                    Tipo_Movimento_ID = (cab.Tipo_Movimento_ID ?? string.Empty).Trim(),
                    Condicao_ID = (cab.Condicao_Pagamento_ID ?? string.Empty).Trim(),
                    Vendedor_ID = (cab.Vendedor_1_ID ?? string.Empty).Trim(),
                    Consumidor_Nome = (cab.Cliente_Consumidor_Nome ?? string.Empty).Trim(),
                    Consumidor_Telefone = (cab.Cliente_Consumidor_Telefone ?? string.Empty).Trim(),
                    Opcoes = new Fechamento_Venda.Opcoes_Fechamento()
                    {
                        Consumidor_Editavel = true,
                        Exigir_Cliente_Vendedor = true,
                        Tipos_So_De_Receber = true,
                        Tipos_De_Consumidor = true,
                        Conferencia_Extra = conferencia_extra,
                    },
                };

                // Sorted by `Ordem`, so the position in `Parcelas` follows the installment order.
                foreach (Pedido_Venda_Duplicata duplicata in pedido.Duplicatas.Duplicatas.OrderBy(x => x.Item.Ordem))
                {
                    clsPedido_Venda_Duplicata parcela = duplicata.Item;

                    Fechamento_Venda.Parcela_Inicial parcelaInicial = new Fechamento_Venda.Parcela_Inicial()
                    {
                        Dias = parcela.Dias,
                        Vencimento = parcela.Data_Prevista,
                        Valor = parcela.Valor_Previsto,
                        Tipo_Pagamento_ID = (parcela.Tipo_Pagamento_ID ?? string.Empty).Trim(),
                        Tipo_Dias = parcela.Tipo_Dias,
                    };

                    // When card data is present, it replaces the installment's own card fields.
                    // Otherwise the administrator comes from `Bandeira_Maquina_ID`.
                    if (parcela.Cartao_Informado != null)
                    {
                        parcelaInicial.Administradora_ID = parcela.Cartao_Informado.Administradora_ID;
                        parcelaInicial.Bandeira_ID = parcela.Cartao_Informado.Bandeira_ID;
                        parcelaInicial.Autorizacao = parcela.Cartao_Informado.Autorizacao;

                        parcelaInicial.Parcela_Final = parcela.Cartao_Informado.Parcelas;

                        // Splits are renumbered from 1 in enumeration order. Each key becomes the
                        // days and each value the percentage.
                        int iOrdem = 0;

                        parcelaInicial.Desdobramentos = parcela.Cartao_Informado.Desdobramentos
                            .Select(x => new Recebimento_Caixa.Desdobramento()
                            {
                                Ordem = ++iOrdem,
                                Dias = x.Key,
                                Percentual = x.Value,
                            })
                            .ToList();
                    }
                    else
                    {
                        parcelaInicial.Administradora_ID = parcela.Bandeira_Maquina_ID;
                        parcelaInicial.Bandeira_ID = parcela.Bandeira_ID;
                        parcelaInicial.Autorizacao = parcela.Numero_Autorizacao;
                        parcelaInicial.Parcela_Final = parcela.Parcela_Final;
                    }

                    d.Parcelas.Add(parcelaInicial);
                }

                dados = d;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        ///<summary>
        /// Aplica o retorno do fechamento no pedido:
        ///
        /// - Se o operador escolheu uma condição de pagamento, aplica a condição e 
        ///   refaz as parcelas; se elas não conferem (dias e valor) com as parcelas 
        ///   confirmadas, ou se não há condição, grava condição personalizada com as 
        ///   parcelas confirmadas.
        /// - Grava os tipos de pagamento, os cartões e o consumidor.
        /// - Se as parcelas do pedido ficarem diferentes das confirmadas, avisa.
        ///</summary>
        public static Exception Aplicar(
           Pedido_Venda pedido,
           Fechamento_Venda fechamento,
       out List<string> avisos,
           ConexaoSqlClient objConexao)
        {
            avisos = new List<string>();

            try
            {
                if (pedido == null || fechamento == null)
                    return new MensagemInformativa_Exception("Informe o pedido e o fechamento.");

                // ---------------------- 01) Parcelas confirmadas no Fechamento (dias, valor e forma)

                List<Parcela_Confirmada> confirmadas = fechamento.A_Vista
                    .Select(p => new Parcela_Confirmada()
                    {
                        Dias = 0,
                        Valor = p.Valor,
                        Tipo_ID = p.Tipo_Pagamento_ID,
                        Cartao = p.Cartao_Linha,
                    })
                    .Concat(fechamento.A_Prazo.Select(p => new Parcela_Confirmada()
                    {
                        Dias = p.Dias,
                        Valor = p.Valor,
                        Tipo_ID = p.Tipo_Pagamento_ID,
                    }))
                    .ToList();

                if (confirmadas.Count == 0)
                    return new MensagemInformativa_Exception("Informe as parcelas do recebimento.");

                // ---------------------- 02) Condição de pagamento / parcelas

                bool bConfere = false;

                // Any non-empty condition is applied first. The custom condition is used only when
                // the condition's installments fail `_Confere`.
                if (fechamento.Condicao_ID != string.Empty)
                {
                    // O operador escolheu uma condição: monta as parcelas dela e confere 
                    // o resultado com o que foi confirmado.
                    Exception errCond = pedido.Definir_Condicao_Pagamento(fechamento.Condicao_ID, out List<string> avisosCond, objConexao);

                    if (errCond == null)
                        errCond = pedido.Refazer_Parcelas(out avisosCond, objConexao);

                    if (errCond != null)
                        return errCond;

                    avisos.AddRange(avisosCond);

                    bConfere = _Confere(pedido, confirmadas);
                }

                // The custom installments are added in the same order as `confirmadas`, so the
                // numbering i + 1 below matches.
                if (!bConfere)
                {
                    // Sem condição, ou parcelas da condição diferentes das confirmadas -- 
                    // cria personalizada com as parcelas confirmadas.
                    pedido.Escolher_Condicao_Personalizada();
                    
                    pedido.Reiniciar_Parcelas();

                    foreach (Parcela_Confirmada pc in confirmadas)
                    {
                        Exception err = pedido.Adicionar_Parcela(pc.Dias, pc.Valor, objConexao);

                        if (err != null)
                            return err;
                    }
                }
               
                // ---------------------- 03) Tipos de pagamento de cada parcela
                for (int i = 0; i < confirmadas.Count; i++)
                {
                    // A blank type leaves that installment's payment type untouched.
                    if (confirmadas[i].Tipo_ID.IsNullOrWhiteSpace())
                        continue;

                    Exception err = pedido.Definir_Tipo_Pagamento(i + 1, confirmadas[i].Tipo_ID, 1);

                    if (err != null)
                        return err;
                }

                // ---------------------- 04) Cartões das parcelas
                for (int i = 0; i < confirmadas.Count; i++)
                {
                    // Only cash installments can carry a card. Term entries always have a null
                    // card here.
                    Lancamento_Recebimento c = confirmadas[i].Cartao;

                    if (c == null)
                        continue;

                    // A card count of zero or less is stored as 1. Splits are sorted by `Ordem`,
                    // which is then dropped, so the list order becomes the only sequence.
                    Exception err = pedido.Definir_Cartao_Parcela(i + 1, new Venda_Parcela_Cartao()
                    {
                        Administradora_ID = c.Administradora_ID,
                        Bandeira_ID = c.Bandeira_ID ?? string.Empty,
                        Autorizacao = c.Numero_Autorizacao ?? string.Empty,
                        Parcelas = Math.Max(1, c.Parcelas),
                        Desdobramentos = c.Desdobramentos
                            .OrderBy(x => x.Ordem)
                            .Select(x => new Venda_Parcela_Cartao.Desdobramento()
                            {
                                Dias = x.Dias,
                                Percentual = x.Percentual,
                            })
                            .ToList(),
                    });

                    if (err != null)
                        return err;
                }

                // ---------------------- 05) Consumidor do pedido
                if (fechamento.Mostrar_Consumidor)
                {
                    // When the consumer section was not shown, the header's consumer name and
                    // phone stay as they were.
                    pedido.Alterar_Cabecalho(p =>
                    {
                        p.Cliente_Consumidor_Nome = fechamento.Consumidor_Nome;
                        p.Cliente_Consumidor_Telefone = fechamento.Consumidor_Telefone;
                    });
                }

                // ---------------------- 06) Conferência interna das parcelas
                if (!_Confere(pedido, confirmadas))
                    avisos.Add("As parcelas do pedido ficaram com centavos diferentes dos informados no fechamento, pela divisão em percentuais. Confira as parcelas.");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        ///<summary>
        /// Compara as parcelas recém-calculadas do pedido com o que o operador confirmou no Fechamento (dias e valor, em ordem).
        ///</summary>
        private static bool _Confere(Pedido_Venda pedido, List<Parcela_Confirmada> confirmadas)
        {
            List<clsPedido_Venda_Duplicata> parcelas = pedido.Duplicatas.Duplicatas.Select(d => d.Item).OrderBy(d => d.Ordem).ToList();

            if (parcelas.Count != confirmadas.Count)
                return false;

            for (int i = 0; i < parcelas.Count; i++)
            {
                if (parcelas[i].Dias != confirmadas[i].Dias)
                    return false;

                if (Math.Round(parcelas[i].Valor_Previsto, 2) != Math.Round(confirmadas[i].Valor, 2))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// One confirmed installment in fechamento order: days, amount, optional payment type and
        /// optional card.
        /// </summary>
        private class Parcela_Confirmada
        {
            public int Dias { get; set; }
            public decimal Valor { get; set; }
            public string Tipo_ID { get; set; } = string.Empty;
            public Lancamento_Recebimento Cartao { get; set; }
        }
    }
}
