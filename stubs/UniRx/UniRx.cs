// Replacement for UniRx, not UniRx itself: the members the scripts call, handed on to
// System.Reactive for the subject and the subscriptions.
using System;
using System.Reactive;
using System.Reactive.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UniRx
{
	public class Subject<T> : IObservable<T>
	{
		readonly System.Reactive.Subjects.Subject<T> subject = new System.Reactive.Subjects.Subject<T>();

		public void OnNext(T value)
		{
			subject.OnNext(value);
		}

		public IDisposable Subscribe(IObserver<T> observer)
		{
			return subject.Subscribe(observer);
		}
	}

	public static class ObservableExtensions
	{
		public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext)
		{
			return System.ObservableExtensions.Subscribe(source, onNext);
		}

		public static IObservable<Unit> OnClickAsObservable(this Button button)
		{
			return Observable.FromEvent<UnityAction, Unit>(h => () => h(Unit.Default), h => button.onClick.AddListener(h), h => button.onClick.RemoveListener(h));
		}
	}
}

namespace UniRx.Triggers
{
	/// <summary>
	/// Added to a GameObject by UpdateAsObservable; fires on each frame the engine runs.
	/// </summary>
	public class ObservableUpdateTrigger : MonoBehaviour
	{
		readonly Subject<Unit> update = new Subject<Unit>();

		void Update()
		{
			update.OnNext(Unit.Default);
		}

		public IObservable<Unit> UpdateAsObservable()
		{
			return update;
		}
	}

	public static class ObservableTriggerExtensions
	{
		public static IObservable<Unit> UpdateAsObservable(this Component component)
		{
			return (component.GetComponent<ObservableUpdateTrigger>() ?? component.gameObject.AddComponent<ObservableUpdateTrigger>()).UpdateAsObservable();
		}
	}
}
