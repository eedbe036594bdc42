/*
 * Declares three parameterless callback types and two double-returning function signatures over an
 * MLgraph, a lambda and a table.
 */
namespace MPNetv1._04
{
    //Delegate宣言だけ
    public delegate void updateProgressBarDl();
    public delegate void enableUpdateBtDl();
    public delegate void justdoitDl();

    internal delegate double ChangeStatistics(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index);
    internal delegate double GraphStatistics(MLgraph gm, double lamabda, double[] table, int attr_index);
}
