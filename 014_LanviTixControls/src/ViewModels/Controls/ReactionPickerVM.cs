/*
 * Keeps a fixed catalogue of emoji reactions and lets the user narrow it with a search box. The
 * constructor wraps every catalogue entry in a ReactionVM and puts all of them in Reactions. It
 * also subscribes to each item's click event. Changing SearchText rebuilds Reactions from the same
 * item instances, so a click from any visible item still reaches the picker. The picker then
 * raises ReactionSelectedEvent with the chosen emoji.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;

namespace LanviTix.Controls.ViewModels.Controls
{
	public partial class ReactionPickerVM : ObservableObject
	{
		private static readonly (string ReactionName, string SearchTerms)[] SupportedReactions =
		[
			("👍", "thumbs up like approve yes good me gusta aprobar sí bueno"),
			("👎", "thumbs down dislike reject no bad no me gusta rechazar malo"),
			("👏", "clap applause congratulations aplauso felicidades"),
			("🙌", "raised hands celebrate hooray celebrar manos"),
			("🙏", "please thanks pray prayer por favor gracias rezar"),
			("💪", "strong muscle strength fuerte músculo fuerza"),
			("🤝", "handshake agreement deal acuerdo trato"),
			("👀", "eyes look watch see ojos mirar ver"),
			("❤\uFE0F", "heart love red corazón amor rojo"),
			("💔", "broken heart heartbreak corazón roto tristeza"),
			("💕", "two hearts love corazones amor"),
			("💯", "hundred perfect score cien perfecto puntuación"),
			("🔥", "fire hot trending fuego caliente"),
			("⭐", "star favorite estrella favorito"),
			("✨", "sparkles shine magic brillo magia"),
			("🎉", "party popper celebrate fiesta celebrar"),
			("🎊", "confetti celebration confeti celebración"),
			("🏆", "trophy winner champion trofeo ganador campeón"),
			("✅", "check correct done success correcto terminado éxito"),
			("❌", "cross wrong cancel error incorrecto cancelar"),
			("⚠\uFE0F", "warning caution alert advertencia precaución alerta"),
			("💡", "idea light bulb solution bombilla solución"),
			("🚀", "rocket launch fast cohete lanzamiento rápido"),
			("👋", "wave hello goodbye hola adiós saludar"),
			("😀", "grinning happy smile feliz sonrisa"),
			("😃", "happy smile joy feliz sonrisa alegría"),
			("😊", "blush happy smile shy feliz tímido"),
			("😂", "laugh tears funny risa lágrimas gracioso"),
			("🤣", "rolling laugh hilarious carcajada gracioso"),
			("😍", "heart eyes love enamorado amor"),
			("🥰", "smiling hearts affection cariño corazones"),
			("😘", "kiss love beso amor"),
			("😎", "cool sunglasses genial gafas"),
			("🤩", "star struck excited asombrado emocionado"),
			("🥳", "party celebration birthday fiesta cumpleaños"),
			("🤔", "thinking question consider pensar pregunta"),
			("🤨", "skeptical suspicious escéptico sospecha"),
			("😮", "surprised wow open mouth sorprendido"),
			("😱", "scream fear shocked miedo grito impactado"),
			("😬", "grimace awkward nervous incómodo nervioso"),
			("🙄", "eye roll annoyed sarcasm fastidio sarcasmo"),
			("😴", "sleep tired bored dormir cansado aburrido"),
			("🤢", "sick nauseated ill enfermo náusea"),
			("😡", "angry mad rage enojado furioso"),
			("😢", "sad cry tear triste llorar lágrima"),
			("😭", "cry sob very sad llorar sollozo tristeza"),
			("😞", "disappointed sad decepcionado triste"),
			("🤗", "hug support welcome abrazo apoyo bienvenida"),
		];
		/// <summary>
		/// Unfiltered master list built once. Filtering always starts from it, so items are never
		/// recreated and never re-subscribed.
		/// </summary>
		private readonly System.Collections.Generic.List<ReactionVM> allReactions;

		public ObservableCollection<ReactionVM> Reactions { get; }

		[ObservableProperty]
		private string searchText = string.Empty;

		public ReactionPickerVM()
		{
			allReactions = [.. SupportedReactions.Select(reaction => new ReactionVM(reaction.ReactionName, reaction.SearchTerms))];
			// Starts with every item, matching the empty initial search text.
			Reactions = new ObservableCollection<ReactionVM>(allReactions);

			foreach (var item in allReactions)
			{
				// Subscribed once per item and never removed. It stays valid because filtering
				// reuses these same instances.
				item.ReactionClickEvent += Item_ReactionClickEvent;
			}
		}

		public event EventHandler<string>? ReactionSelectedEvent;
		private void Item_ReactionClickEvent(ReactionVM sender, string reactionSelected)
		{
			// The item sender is dropped, and the picker itself is reported as the sender.
			ReactionSelectedEvent?.Invoke(this, reactionSelected);
		}

		/// <summary>
		/// Generated hook that runs after SearchText changes. Null becomes empty and whitespace is
		/// trimmed, so "  love " searches "love" and keeps 4 items: ❤️, 💕, 😍 and 😘. An empty result
		/// after trimming restores every item.
		/// </summary>
		partial void OnSearchTextChanged(string value)
		{
			var searchText = value?.Trim() ?? string.Empty;
			// Matching the emoji name as well as the keywords lets a pasted emoji find itself. The
			// match is a case-insensitive substring, so "art" also hits "heart".
			var filteredReactions = string.IsNullOrEmpty(searchText)
				? allReactions
				: [.. allReactions.Where(reaction =>
					reaction.ReactionName.Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
					reaction.SearchTerms.Contains(searchText, StringComparison.OrdinalIgnoreCase))];

			// Reactions is cleared and refilled rather than replaced, so bindings keep the same
			// collection. Each Add raises its own change notification.
			Reactions.Clear();
			foreach (var item in filteredReactions)
			{
				Reactions.Add(item);
			}
		}
	}

	public partial class ReactionVM : ObservableObject
	{
		[ObservableProperty]
		private string reactionName = string.Empty;

		/// <summary>
		/// Fixed at construction and used only by the picker's filter.
		/// </summary>
		public string SearchTerms { get; }

		public ReactionVM(string reactionName, string searchTerms)
		{
			ReactionName = reactionName;
			SearchTerms = searchTerms;
		}

		public event TypedEventHandler<ReactionVM, string>? ReactionClickEvent;

		/// <summary>
		/// The toolkit generates a bindable ReactionClickedCommand from this method. The method
		/// raises ReactionClickEvent synchronously with the current ReactionName.
		/// </summary>
		[RelayCommand]
		public async Task ReactionClickedAsync()
		{
			ReactionClickEvent?.Invoke(this, ReactionName);
		}
	}
}
