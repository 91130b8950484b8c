namespace CustomAttributes
{
    //enum to set what letters of the word to convert
    public enum ToUpperTypes { FirstLetter, FirstAndAfterSpace, AllLetters}
}
