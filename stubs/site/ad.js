document.body.dataset.ad = 'loaded';
