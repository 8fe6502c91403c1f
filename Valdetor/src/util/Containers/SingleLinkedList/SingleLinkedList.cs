using System.Collections;

namespace valdetor.util.Containers.SingleLinkedList;

/// <summary>
/// A singly linked list that keeps insertion order: Add appends at the tail, enumeration runs from
/// the head.
/// </summary>
public class SingleLinkedList<T> : IEnumerable<T>
{
	class Link {
		public Link? next;
		public T thing;

		public Link(T _thing) {
			thing = _thing;
		}
	}

	Link? head;
	Link? tail;
	int count;

	public int Count => count;

	public void Add(T _thing) {
		Link link = new(_thing);
		if (tail == null) head = link;
		else tail.next = link;
		tail = link;
		count += 1;
	}

	public void Clear() {
		head = null;
		tail = null;
		count = 0;
	}

	public IEnumerator<T> GetEnumerator() {
		for (var link = head; link != null; link = link.next)
			yield return link.thing;
	}

	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
