using Xunit;

// J11: the word filter over Table/ShieldWord.
public class WordsTests
{
    [Fact]
    public void ShieldedWordsBecomeStars()
    {
        Play.Fresh();
        Assert.Equal("你是**吗 ****", WordsShielding.Instance.Shield("你是笨蛋吗 shit"));
        Assert.True(WordsShielding.Instance.ShieldContent("一个白痴"));
        Assert.False(WordsShielding.Instance.ShieldContent("你好"));
        Assert.Equal("笨", WordsShielding.Instance.Shield("笨"));
    }
}
