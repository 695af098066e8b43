/// <summary>
/// Holds two or three values of any types in settable properties. The static CTuple class adds New
/// helpers whose type arguments are inferred from the arguments, so CTuple.New(1, "a") yields a
/// CTuple&lt;int, string&gt; without naming the types.
/// </summary>
public class CTuple<T, K> {
    public CTuple(T first, K second) {
        this.First = first;
        this.Second = second;
    }
    public T First { set; get; }
    public K Second { set; get; }
}

public class CTuple<T, K, I> {
    public CTuple(T first, K second, I third) {
        this.First = first;
        this.Second = second;
        this.Third = third;
    }
    public T First { set; get; }
    public K Second { set; get; }
    public I Third { set; get; }
}

public static class CTuple {
    public static CTuple<T, K> New<T, K>(T first, K second) {
        return new CTuple<T, K>(first, second);
    }
    public static CTuple<T, K, I> New<T, K, I>(T first, K second, I third) {
        return new CTuple<T, K, I>(first, second, third);
    }
}
