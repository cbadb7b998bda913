/*
 * Pages through the ticket list for one session. Carregar requests page 1, and Proximo requests
 * the page after Pagina_Atual. Both go through _Carregar, which fetches with clsTickets.Get and
 * rebuilds Chamados as clsChamado_Resumido items. It copies the pagination counters only when the
 * page had at least one ticket, and its bool result tells whether it did.
 */
using CALTARIX.Desk360.API;
using System;
using System.Collections.Generic;

namespace CALTARIX.Desk360
{
    public class clsChamados
    {
        /// <summary>
        /// Replaced by a new list on each load, so a reference taken earlier keeps the previous
        /// page; an empty page still replaces it.
        /// </summary>
        private List<clsChamado_Resumido> myChamados = new List<clsChamado_Resumido>();
        public List<clsChamado_Resumido> Chamados
        {
            get
            {
                return myChamados;
            }
        }

        /// <summary>
        /// Stays 0 until a page loads, so Proximo called before Carregar requests page 1.
        /// </summary>
        private int myPagina_Atual = 0;
        public int Pagina_Atual
        {
            get
            {
                return myPagina_Atual;
            }
        }
        private int myTotal_Paginas = 0;
        public int Total_Paginas
        {
            get
            {
                return myTotal_Paginas;
            }
        }
        private int myTotal_Chamados = 0;
        public int Total_Chamados
        {
            get
            {
                return myTotal_Chamados;
            }
        }

        private clsDesk360 myDesk360;
        public clsChamados(clsDesk360 objDesk360)
        {
            myDesk360 = objDesk360;
        }

        /// <summary>
        /// Carrega os chamados da página 1.
        /// </summary>
        /// <returns>False = Nenhum chamado encontrado.</returns>
        public bool Carregar()
        {
            try
            {
                return _Carregar(1);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Carrega os chamados da próxima página se existir.
        /// </summary>
        /// <returns>False = Não existe próxima página ou nenhum chamado encontrado.</returns>
        public bool Proximo()
        {
            try
            {
                return _Carregar(Pagina_Atual + 1);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Example: after loading page 3 of 3, Proximo asks for page 4. If that reply has no
        /// entries, Chamados becomes empty and false is returned. Pagina_Atual, Total_Paginas and
        /// Total_Chamados then keep their page-3 values.
        /// </summary>
        private bool _Carregar(int iPagina)
        {
            try
            {
                clsTickets oResult;

                oResult = oResult = clsTickets.Get(myDesk360.Endpoint, myDesk360.Token, iPagina);

                if (_Carregar_Chamados(oResult))
                {
                    // Missing meta or pagination leaves the counters as they were, while Chamados
                    // already holds the new page.
                    if (oResult.meta != null)
                    {
                        if (oResult.meta.pagination != null)
                        {
                            myPagina_Atual = oResult.meta.pagination.current_page;
                            myTotal_Paginas = oResult.meta.pagination.total_pages;
                            myTotal_Chamados = oResult.meta.pagination.total;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns false both when data is null and when the list is empty, so the result alone
        /// does not tell an error reply from an empty page.
        /// </summary>
        private bool _Carregar_Chamados(clsTickets objTickets)
        {
            myChamados = new List<clsChamado_Resumido>();

            if (objTickets.data != null)
            {
                foreach (clsTickets_Data oData in objTickets.data)
                {
                    clsChamado_Resumido oChamado = new clsChamado_Resumido();
                    oChamado.Carregar(oData);

                    myChamados.Add(oChamado);
                }

                if (myChamados.Count > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
    }
}
