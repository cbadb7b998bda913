/*
 * Builds an EFD-Contribuições pipe-delimited text file from a tree of records rooted at
 * Registro_0000 and writes it to disk. GerarArquivo first adds 9900 entries under Registro_9001,
 * one count per record type, taken from the sizes of the record lists. It then writes every block
 * in a fixed order through _GravaLinha. While a block is written, each of its lines is counted
 * into that block's closing record (0990, A990, C990, D990, F990, M990, 1990, 9990) before the
 * closing line is written, and _GravaLinha keeps a running total for the final 9999 line. Callers
 * fill the tree through the Registro_0000 property before calling GerarArquivo.
 */
using System.IO;
using EVRANO.SPED.CONTRIBUICOES;

namespace EVRANO.SPED
{
    /// <summary>
    /// Owns the root record and the closing record of each block, so the closing line counters live
    /// here rather than in the tree the caller fills.
    /// </summary>
    public class EFD_CONTRIBUICOES
    {
        /// <summary>
        /// Counts the lines written so far; the final 9999 line reports this value.
        /// </summary>
        private int mvarTotalLinhas;
        private Registro_0000 mvarRegistro_0000;
        /// <summary>
        /// Closing records, one per block; GerarArquivo raises each one's counter as lines of its
        /// block are written and then writes it, so each count covers only its own block.
        /// </summary>
        private Registro_0990 mvarRegistro_0990;
        private Registro_A990 mvarRegistro_A990;
        private Registro_C990 mvarRegistro_C990;
        private Registro_D990 mvarRegistro_D990;
        private Registro_F990 mvarRegistro_F990;
        private Registro_M990 mvarRegistro_M990;
        private Registro_1990 mvarRegistro_1990;
        private Registro_9990 mvarRegistro_9990;


        /// <summary>
        /// Creates the root record and an empty closing record per block; callers cannot reach the
        /// closing records, since only Registro_0000 is exposed, so their counters are raised only
        /// inside GerarArquivo.
        /// </summary>
        public EFD_CONTRIBUICOES()
        {
            mvarTotalLinhas = 0;
            mvarRegistro_0000 = new Registro_0000();
            mvarRegistro_0990 = new Registro_0990();
            mvarRegistro_A990 = new Registro_A990();
            mvarRegistro_C990 = new Registro_C990();
            mvarRegistro_D990 = new Registro_D990();
            mvarRegistro_F990 = new Registro_F990();
            mvarRegistro_M990 = new Registro_M990();
            mvarRegistro_1990 = new Registro_1990();
            mvarRegistro_9990 = new Registro_9990();
        }
        
        /// <summary>
        /// Entry point for filling the file's content: callers add records to the lists under this
        /// root, and GerarArquivo reads their counts and writes them.
        /// </summary>
        public Registro_0000 Registro_0000 => mvarRegistro_0000;

        /// <summary>
        /// Every line of the file passes through here, which keeps mvarTotalLinhas equal to the
        /// number of lines written.
        /// </summary>
        private void _GravaLinha(ref StreamWriter objStream, string sLinha)
        {
            objStream.WriteLine(sLinha);
            // Raised only after WriteLine returns, so a write that throws leaves the count
            // unchanged.
            mvarTotalLinhas += 1;
        }

        /// <summary>
        /// Writes the file and returns true; errors from creating or writing the file propagate as
        /// exceptions, since no other return path exists. The 9900 counts come from list sizes
        /// before writing starts, separately from the per-block counters raised while writing. The
        /// path is sCaminhoArquivo joined by plain string concatenation with a fixed file name, so
        /// a folder path needs its trailing separator: "C:\saida\" yields
        /// C:\saida\TESTE_EFD_CONTRIBUICOES.TXT. File.CreateText replaces any existing file at that
        /// path.
        /// </summary>
        public bool GerarArquivo(string sCaminhoArquivo, bool bCompatibilidade_200)
        {
            StreamWriter objStream = null;
            int iQTD_REGISTROS_0145 = 0;
            int iQTD_REGISTROS_0150 = 0;
            int iQTD_REGISTROS_0190 = 0;
            int iQTD_REGISTROS_0200 = 0;
            int iQTD_REGISTROS_0400 = 0;
            //===========================REGISTROS 9900
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0000", 1));
            // Records written exactly once (0000, 0001, 0110, and each block's opening and closing
            // records) get a fixed count of 1. List-backed records take the size of their list,
            // which matches the number of lines the write loops below produce.
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0001", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0100", mvarRegistro_0000.Registro_0001.Registros_0100.Count));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0110", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0140", mvarRegistro_0000.Registro_0001.Registros_0140.Count));

            // The count passes through a local that is reset to 0 right after; the 9900 entry
            // keeps the value, since an int is passed to the constructor by value.
            iQTD_REGISTROS_0145 = mvarRegistro_0000.Registro_0001.Registros_0145.Count;
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0145", iQTD_REGISTROS_0145));
            iQTD_REGISTROS_0145 = 0;

            iQTD_REGISTROS_0150 += mvarRegistro_0000.Registro_0001.Registros_0150.Count;
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0150", iQTD_REGISTROS_0150));
            iQTD_REGISTROS_0150 = 0;
            iQTD_REGISTROS_0190 += mvarRegistro_0000.Registro_0001.Registros_0190.Count;
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0190", iQTD_REGISTROS_0190));
            iQTD_REGISTROS_0190 = 0;
            iQTD_REGISTROS_0200 += mvarRegistro_0000.Registro_0001.Registros_0200.Count;
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0200", iQTD_REGISTROS_0200));
            iQTD_REGISTROS_0200 = 0;
            iQTD_REGISTROS_0400 += mvarRegistro_0000.Registro_0001.Registros_0400.Count;
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0400", iQTD_REGISTROS_0400));
            iQTD_REGISTROS_0400 = 0;
		
            // 0450 and 0500 follow the same list-size rule; an empty list gives 0, and that 9900
            // line is later left out.
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0450", mvarRegistro_0000.Registro_0001.Registros_0450.Count));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0500", mvarRegistro_0000.Registro_0001.Registros_0500.Count));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0990", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("A001", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("A990", 1));

            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("C001", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("C990", 1));

            // Block C entries start at 0 and are filled below; an entry still at 0 stays in the
            // list but is skipped when the 9900 lines are written.
            Registro_9900 r9900_C010 = new Registro_9900("C010", 0);
            Registro_9900 r9900_C100 = new Registro_9900("C100", 0);
            Registro_9900 r9900_C110 = new Registro_9900("C110", 0);
            Registro_9900 r9900_C170 = new Registro_9900("C170", 0);
            Registro_9900 r9900_C190 = new Registro_9900("C190", 0);
            Registro_9900 r9900_C191 = new Registro_9900("C191", 0);
            Registro_9900 r9900_C195 = new Registro_9900("C195", 0);
            Registro_9900 r9900_C198 = new Registro_9900("C198", 0);
            Registro_9900 r9900_C199 = new Registro_9900("C199", 0);
            Registro_9900 r9900_C500 = new Registro_9900("C500", 0);

            // C010, C100 and C500 come straight from the block's top-level lists.
            r9900_C010.QTD_REG_BLC += mvarRegistro_0000.Registro_C001.Registros_C010.Count;
            r9900_C100.QTD_REG_BLC = mvarRegistro_0000.Registro_C001.Registros_C100.Count;
            r9900_C500.QTD_REG_BLC = mvarRegistro_0000.Registro_C001.Registros_C500.Count;

            // Child counts are totals over all C100 records, not per parent: two C100 records with
            // 3 and 2 C170 children give one C170 entry of 5.
            for (int i = 0; i <= mvarRegistro_0000.Registro_C001.Registros_C100.Count - 1; i++)
            {
                if (mvarRegistro_0000.Registro_C001.Registros_C100.Count > 0)
                {
                    r9900_C110.QTD_REG_BLC += mvarRegistro_0000.Registro_C001.Registros_C100[i].Registros_C110.Count;
                    r9900_C170.QTD_REG_BLC += mvarRegistro_0000.Registro_C001.Registros_C100[i].Registros_C170.Count;
                    r9900_C190.QTD_REG_BLC += mvarRegistro_0000.Registro_C001.Registros_C100[i].Registros_C190.Count;
                    r9900_C191.QTD_REG_BLC += mvarRegistro_0000.Registro_C001.Registros_C100[i].Registros_C191.Count;
                    r9900_C195.QTD_REG_BLC += mvarRegistro_0000.Registro_C001.Registros_C100[i].Registros_C195.Count;
                    r9900_C198.QTD_REG_BLC += mvarRegistro_0000.Registro_C001.Registros_C100[i].Registros_C198.Count;
                    r9900_C199.QTD_REG_BLC += mvarRegistro_0000.Registro_C001.Registros_C100[i].Registros_C199.Count;

                }
            }
            // The 9900 lines are written in the order their entries were added, so this sequence
            // of Add calls sets the order of the C entries in the output.
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C010);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C110);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C100);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C170);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C190);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C191);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C195);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C198);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C199);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_C500);




            // Block A follows the same scheme: A010 and A100 from their list sizes, and A170
            // summed over every A100.
            Registro_9900 r9900_A010 = new Registro_9900("A010", 0);
            Registro_9900 r9900_A100 = new Registro_9900("A100", 0);
            Registro_9900 r9900_A170 = new Registro_9900("A170", 0);
            r9900_A010.QTD_REG_BLC += mvarRegistro_0000.Registro_A001.Registros_A010.Count;
            r9900_A100.QTD_REG_BLC += mvarRegistro_0000.Registro_A001.Registros_A100.Count;

            for (int i = 0; i <= mvarRegistro_0000.Registro_A001.Registros_A100.Count - 1; i++)
            {
                if (mvarRegistro_0000.Registro_A001.Registros_A100.Count > 0)
                {
                    r9900_A170.QTD_REG_BLC += mvarRegistro_0000.Registro_A001.Registros_A100[i].Registros_A170.Count;
                }
            }
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_A010);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_A100);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_A170);




            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("D001", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("D990", 1));

            // Only D010 and D100 are counted for block D, matching the write section, which writes
            // no child records under D100.
            Registro_9900 r9900_D010 = new Registro_9900("D010", 0);
            Registro_9900 r9900_D100 = new Registro_9900("D100", 0);
            r9900_D010.QTD_REG_BLC += mvarRegistro_0000.Registro_D001.Registros_D010.Count;
            r9900_D100.QTD_REG_BLC += mvarRegistro_0000.Registro_D001.Registros_D100.Count;

            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_D010);
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(r9900_D100);



            // Blocks F, M and 1 have only their opening and closing records, each counted as 1,
            // and the write section below writes just those two lines per block.
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("F001", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("F990", 1));

            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("M001", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("M990", 1));

            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("1001", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("1990", 1));


            // 9001, 9990 and 9999 each appear once in the file, so each gets a fixed 1.
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("9001", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("9990", 1));
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("9999", 1));
            // The entry that counts 9900 lines is added last, after all the others exist. The +1
            // covers this entry itself, which is not yet in the list when the count method runs.
            mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("9900", mvarRegistro_0000.Registro_9001.Contar_Registros_9900_Preenchidos() + 1));
           

            //===========================
            //ABRE ARQUIVO SAÍDA
            objStream = File.CreateText(sCaminhoArquivo + "TESTE_EFD_CONTRIBUICOES.TXT");
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.ToString());
            // QTD_LIN_0 gets one increment per _GravaLinha call in block 0, so 0990 can report the
            // block's size.
            mvarRegistro_0990.QTD_LIN_0 += 1;
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.Registro_0001.ToString());
            mvarRegistro_0990.QTD_LIN_0 += 1;
            //===========================
            foreach (Registro_0100 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0100)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            if(bCompatibilidade_200)
                _GravaLinha(ref objStream, mvarRegistro_0000.Registro_0001.Registro_0110.ToString(bCompatibilidade_200));
            else
                _GravaLinha(ref objStream, mvarRegistro_0000.Registro_0001.Registro_0110.ToString());
            // 0110 is written once either way; a true bCompatibilidade_200 selects the ToString
            // overload that takes the flag, otherwise the parameterless one runs.
            mvarRegistro_0990.QTD_LIN_0 += 1;
            //===========================
            foreach (Registro_0140 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0140)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            foreach (Registro_0145 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0145)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            foreach (Registro_0150 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0150)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            foreach (Registro_0190 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0190)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            foreach (Registro_0200 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0200)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            foreach (Registro_0400 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0400)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            foreach (Registro_0450 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0450)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            foreach (Registro_0500 objRegistro in mvarRegistro_0000.Registro_0001.Registros_0500)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_0990.QTD_LIN_0 += 1;
            }
            //===========================
            mvarRegistro_0990.QTD_LIN_0 += 1;
            // The increment just before counts the 0990 line itself: 0000, 0001, one 0100 and
            // 0110, with every other list empty, give 4 increments, and that one makes 5.
            _GravaLinha(ref objStream, mvarRegistro_0990.ToString());
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.Registro_A001.ToString());
            // A001 is written even when the A lists are empty, and it is counted as the block's
            // first line.
            mvarRegistro_A990.QTD_LIN_A += 1;
            foreach (Registro_A010 objRegistro in mvarRegistro_0000.Registro_A001.Registros_A010)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_A990.QTD_LIN_A += 1;
            }

                // Every A100 in the block, with its A170 children, is written once, after the A010
                // records.
                foreach (Registro_A100 objRegistroA100 in mvarRegistro_0000.Registro_A001.Registros_A100)
                {
                    _GravaLinha(ref objStream, objRegistroA100.ToString());
                    mvarRegistro_A990.QTD_LIN_A += 1;

                    // A170 lines follow directly after their own A100, so each A100 and its items
                    // form one contiguous group.
                    foreach (Registro_A170 objRegistroA170 in objRegistroA100.Registros_A170)
                    {
                        _GravaLinha(ref objStream, objRegistroA170.ToString());
                        mvarRegistro_A990.QTD_LIN_A += 1;
                    }
                }
            //===========================
            mvarRegistro_A990.QTD_LIN_A += 1;
            // As with 0990, the increment just before counts A990 itself; with no A records, A001
            // and A990 add 2.
            _GravaLinha(ref objStream, mvarRegistro_A990.ToString());
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.Registro_C001.ToString());
            mvarRegistro_C990.QTD_LIN_C += 1;

            //===========================
            
            foreach (Registro_C010 objRegistro in mvarRegistro_0000.Registro_C001.Registros_C010)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_C990.QTD_LIN_C += 1;
            }

                // Every C100 in the block is written once, after the C010 records. Child records follow their
                // C100 in the order C110, C170, C190, C191, C195, C198, C199.
                foreach (Registro_C100 objRegistro_C100 in mvarRegistro_0000.Registro_C001.Registros_C100)
                {
                    // Each C100 line is followed by all its children before the next C100 starts,
                    // and every one of those lines counts toward C990.
                    _GravaLinha(ref objStream, objRegistro_C100.ToString());
                    mvarRegistro_C990.QTD_LIN_C += 1;

                    foreach (Registro_C110 objRegistro_C110 in objRegistro_C100.Registros_C110)
                    {
                        _GravaLinha(ref objStream, objRegistro_C110.ToString());
                        mvarRegistro_C990.QTD_LIN_C += 1;
                    }

                    foreach (Registro_C170 objRegistro_C170 in objRegistro_C100.Registros_C170)
                    {
                        _GravaLinha(ref objStream, objRegistro_C170.ToString());
                        mvarRegistro_C990.QTD_LIN_C += 1;
                    }
                    foreach (Registro_C190 objRegistro_C190 in objRegistro_C100.Registros_C190)
                    {
                        _GravaLinha(ref objStream, objRegistro_C190.ToString());
                        mvarRegistro_C990.QTD_LIN_C += 1;
                    }
                    foreach (Registro_C191 objRegistro_C191 in objRegistro_C100.Registros_C191)
                    {
                        _GravaLinha(ref objStream, objRegistro_C191.ToString());
                        mvarRegistro_C990.QTD_LIN_C += 1;
                    }

                    foreach (Registro_C195 objRegistro_C195 in objRegistro_C100.Registros_C195)
                    {
                        _GravaLinha(ref objStream, objRegistro_C195.ToString());
                        mvarRegistro_C990.QTD_LIN_C += 1;
                    }
                    foreach (Registro_C198 objRegistro_C198 in objRegistro_C100.Registros_C198)
                    {
                        _GravaLinha(ref objStream, objRegistro_C198.ToString());
                        mvarRegistro_C990.QTD_LIN_C += 1;
                    }
                    foreach (Registro_C199 objRegistro_C199 in objRegistro_C100.Registros_C199)
                    {
                        _GravaLinha(ref objStream, objRegistro_C199.ToString());
                        mvarRegistro_C990.QTD_LIN_C += 1;
                    }
                }
            // C500 records come after all C100 groups, one line each with no children.
            foreach (Registro_C500 objRegistro_C500 in mvarRegistro_0000.Registro_C001.Registros_C500)
            {
                _GravaLinha(ref objStream, objRegistro_C500.ToString());
                mvarRegistro_C990.QTD_LIN_C += 1;
            }
            //===========================
            mvarRegistro_C990.QTD_LIN_C += 1;
            // C990 counts C001, the C010 lines, each C100 with all its children, the C500 lines,
            // and itself.
            _GravaLinha(ref objStream, mvarRegistro_C990.ToString());
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.Registro_D001.ToString());
            // Block D is written like block A, with D010 lines first and then D100 lines with no
            // children.
            mvarRegistro_D990.QTD_LIN_D += 1;
            foreach (Registro_D010 objRegistro in mvarRegistro_0000.Registro_D001.Registros_D010)
            {
                _GravaLinha(ref objStream, objRegistro.ToString());
                mvarRegistro_D990.QTD_LIN_D += 1;
            }

                // Every D100 is written once, after the D010 records, the same way as blocks A and C.
                foreach (Registro_D100 objRegistroD100 in mvarRegistro_0000.Registro_D001.Registros_D100)
                {
                    _GravaLinha(ref objStream, objRegistroD100.ToString());
                    mvarRegistro_D990.QTD_LIN_D += 1;
                }
            //===========================
            mvarRegistro_D990.QTD_LIN_D += 1;
            _GravaLinha(ref objStream, mvarRegistro_D990.ToString());
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.Registro_F001.ToString());
            // No records are written between F001 and F990, so QTD_LIN_F gets 2: the opening line
            // and F990 itself. Blocks M and 1 below do the same.
            mvarRegistro_F990.QTD_LIN_F += 1;
            mvarRegistro_F990.QTD_LIN_F += 1;
            _GravaLinha(ref objStream, mvarRegistro_F990.ToString());
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.Registro_M001.ToString());
            mvarRegistro_M990.QTD_LIN_M += 1;
            mvarRegistro_M990.QTD_LIN_M += 1;
            _GravaLinha(ref objStream, mvarRegistro_M990.ToString());
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.Registro_1001.ToString());
            mvarRegistro_1990.QTD_LIN_1 += 1;
            mvarRegistro_1990.QTD_LIN_1 += 1;
            _GravaLinha(ref objStream, mvarRegistro_1990.ToString());
            //===========================
            _GravaLinha(ref objStream, mvarRegistro_0000.Registro_9001.ToString());
            // Block 9 counts 9001 first; after it, only the 9900 entries actually written are
            // added.
            mvarRegistro_9990.QTD_LIN_9 += 1;
            foreach (Registro_9900 objRegistro_9900 in mvarRegistro_0000.Registro_9001.Registros_9900)
            {
                // Entries with a count of 0 produce no line, so record types absent from the tree
                // do not appear, while the fixed entries with count 1 always do.
                if (objRegistro_9900.QTD_REG_BLC > 0)
                {
                    _GravaLinha(ref objStream, objRegistro_9900.ToString());
                    mvarRegistro_9990.QTD_LIN_9 += 1;
                }
            }
            // The two increments cover the 9990 line itself and the 9999 line that follows it, so
            // 9990 counts the whole block, including the final line.
            mvarRegistro_9990.QTD_LIN_9 += 1;
            mvarRegistro_9990.QTD_LIN_9 += 1;
            _GravaLinha(ref objStream, mvarRegistro_9990.ToString());
            //===========================
            mvarTotalLinhas += 1;
            // The total is raised before the 9999 text is built so that it includes the 9999 line:
            // after 40 lines, 9999 reports 41. The increment inside _GravaLinha comes after the
            // string is already made.
            _GravaLinha(ref objStream, "|9999|" + mvarTotalLinhas + "|");
            //===========================
            objStream.Close();
            // Close flushes the buffered text to the file before the method returns; true is the
            // sole return value.
            return true;
        }
    }
}
