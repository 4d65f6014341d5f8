namespace ValteZo.Print.VelraRen
{
    // Templates store these by member name, so the names stay as they are; the first member is
    // the default.

    /// <summary>
    /// 单元格类型
    /// </summary>
    public enum CellType
    {
        Text,
        Field,
        Variable,
        CommonVar,
        ReportVar,
        Image
    }

    /// <summary>
    /// 行的输出类型：页眉、明细、页脚、表头、表尾
    /// </summary>
    public enum RowType
    {
        Unknow,
        PageHead,
        PageDetail,
        PageFooter,
        ReportHader,
        PaportFooter
    }

    /// <summary>
    /// 数据类型
    /// </summary>
    public enum ColumnDataType
    {
        常规,
        文本,
        数值,
        日期,
        日期时间,
        自增列
    }

    /// <summary>
    /// 系统公共变量
    /// </summary>
    public enum CommonVarType
    {
        日期,
        时间,
        日期时间,
        页码,
        总页数,
        分页标识,
        当前用户,
        公司名称,
        公司电话,
        公司传真,
        公司地址,
        公司简介
    }

    /// <summary>
    /// 自定义文本中一段内容的类型
    /// </summary>
    public enum CellParameterType
    {
        Text,
        CommonVar,
        Field,
        ReportVar
    }

    /// <summary>
    /// 取值函数
    /// </summary>
    public enum ValueFun
    {
        无定义,
        大写金额
    }

    /// <summary>
    /// 字段的统计方式：求和，或平行（每条明细打印一次）
    /// </summary>
    public enum FunType
    {
        无定义,
        求和,
        平行
    }

    /// <summary>
    /// 纸张类型，名称与打印机的纸张名称对应
    /// </summary>
    public enum PaperType
    {
        A4,
        自定义纸张
    }
}
