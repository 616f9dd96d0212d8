using UnityEngine;
using Xunit;

// The word filter over Table/ShieldWord.
public class WordsTests
{
    [Fact]
    public void ShieldedWordsBecomeStars()
    {
        Play.Fresh();
        Assert.Equal("你是**吗 ****", WordsShielding.Instance.Shield("你是笨蛋吗 shit"));
        Assert.True(WordsShielding.Instance.ShieldContent("一个白痴"));
        Assert.False(WordsShielding.Instance.ShieldContent("你好"));
        // A single character that is not a listed word is left as it is.
        Assert.Equal("笨", WordsShielding.Instance.Shield("笨"));

        // a word list with CRLF line ends and a blank line
        string shipped = (Resources.Load("Table/ShieldWord") as TextAsset).text;
        // CRLF line ends and the trailing blank line must not add a word that matches plain text
        // such as "你好".
        WordsShielding.Instance.InitDic(shipped.Replace("\n", "\r\n") + "\r\n");
        Assert.False(WordsShielding.Instance.ShieldContent("你好\r\n"));
        Assert.True(WordsShielding.Instance.ShieldContent("一个白痴\r\n"));
        // Restores the shipped list for later tests.
        WordsShielding.Instance.InitDic(shipped);
    }
}
