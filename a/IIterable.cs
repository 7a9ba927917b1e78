/// <summary>
/// Base of ISequence.
/// </summary>
internal interface IIterable {
}
/// <summary>
/// What ISequence's GetEnumerator returns.
/// </summary>
internal interface IElementIterator<T> {
}
