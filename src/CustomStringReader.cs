/// <summary>
/// 按行、按 tab 读取表格文本（一行一条记录，列以 tab 分隔）
/// </summary>
public class CustomStringReader
{
    private readonly string text;
    private int position;
    private bool afterTab; //上一列以 tab 结束，后面还有一列（可能为空）

    public CustomStringReader(string text)
    {
        this.text = text;
    }

    //当前行的下一列；一行的最后一列读完后转到下一行；没有了返回 null
    public string ReadTab()
    {
        // afterTab yields one more column after a trailing tab: for "a\t" the reads give "a", then
        // "", then null.
        if (position >= text.Length && !afterTab)
        {
            return null;
        }
        int start = position;
        // Adjacent tabs give empty columns: "a\t\tb" reads as "a", "", "b".
        while (position < text.Length && text[position] != '\t' && text[position] != '\n' && text[position] != '\r')
        {
            position++;
        }
        string field = text.Substring(start, position - start);
        // A column that ends at a line break or at the end of the text moves past the break:
        // "a\tb\nc" reads as "a", "b", "c".
        afterTab = position < text.Length && text[position] == '\t';
        if (afterTab)
        {
            position++;
        }
        else
        {
            SkipLineEnd();
        }
        return field;
    }

    //当前行剩下的部分（不含换行）；没有了返回 null
    public string ReadLine()
    {
        if (position >= text.Length && !afterTab)
        {
            return null;
        }
        // After a trailing tab at the very end, ReadLine returns "" once, then null.
        afterTab = false;
        int start = position;
        while (position < text.Length && text[position] != '\n' && text[position] != '\r')
        {
            position++;
        }
        string line = text.Substring(start, position - start);
        SkipLineEnd();
        return line;
    }

    //剩下的全部文本
    public string ReadAll()
    {
        // At the end of the text this returns "".
        string rest = text.Substring(position);
        position = text.Length;
        afterTab = false;
        return rest;
    }

    private void SkipLineEnd()
    {
        // At most one \r and then one \n are skipped, so \r\n counts as a single break while a
        // blank line still reads as its own empty line.
        if (position < text.Length && text[position] == '\r')
        {
            position++;
        }
        if (position < text.Length && text[position] == '\n')
        {
            position++;
        }
    }
}
