/*
 * Declares a typed sequence contract and a resettable holder exposing an untyped value.
 */
using System.Timers;
using System.Windows;
using System.Windows.Controls;

internal interface ISequence<T> : IIterable {
    IElementIterator<T> GetEnumerator();
}
internal interface IValueHolder {
    bool HasValue();
    object Value();
    void Reset();
}
